#!/usr/bin/env python3
# Stand-in for a weighing indicator (地磅仪表) on a serial port.
# It opens a pseudo-terminal, prints the path of its tty (the program's setting coms / coms2 names
# that path) and writes the indicator's continuous output there, ten frames a second, with the
# weight typed on standard input, one weight a line, as the indicator would show it (e.g. 25.36).
# A new weight moves there over about a second (the frames change, and a Toledo frame carries its
# motion bit), then holds.
#   python3 stubs/scale/scale.py [--type 仪表名] [--link /tmp/ttyScale1] [--weight 0]
# Frames: XK3190 continuous (tF=0): STX, sign, 6 digits, decimals, XOR of bytes 2..9 as two hex
# characters, ETX. Toledo continuous: STX, status words A B C, 6 digits weight, 6 digits tare, CR,
# checksum (two's complement of the 7-bit sum).
import argparse, os, sys, threading, time, tty


def xk3190(v, d):
    s = ('-' if v < 0 else '+') + '%06d' % round(abs(v) * 10 ** d) + str(d)
    x = 0
    for c in s:
        x ^= ord(c)
    return b'\x02' + (s + '%02X' % x).encode() + b'\x03'


def toledo(v, d, moving):
    a = 0x20 | (d + 2)                      # bits 0-2: decimal point (2 = none), bit 5 always 1
    b = 0x20 | (2 if v < 0 else 0) | (8 if moving else 0) | 0x10  # bit1 negative, bit3 motion, bit4 kg
    f = bytes([2, a, b, 0x20]) + ('%06d' % round(abs(v) * 10 ** d)).encode() + b'000000\r'
    return f + bytes([-sum(f) & 0x7f])


def main():
    p = argparse.ArgumentParser()
    p.add_argument('--type', default='上海耀华XK3190系列2 D2+专用')
    p.add_argument('--link', default='')
    p.add_argument('--weight', default='0')
    a = p.parse_args()
    master, slave = os.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    path = os.ttyname(slave)
    if a.link:
        if os.path.lexists(a.link):
            os.remove(a.link)
        os.symlink(path, a.link)
        path = a.link
    print(path, flush=True)
    state = {'text': a.weight}

    def read_stdin():
        for line in sys.stdin:
            try:
                float(line)
                state['text'] = line.strip()
            except ValueError:
                print('? ' + line.strip(), flush=True)

    threading.Thread(target=read_stdin, daemon=True).start()
    shown, text, step = float(a.weight), a.weight, 0
    while True:
        if state['text'] != text:
            text = state['text']
            start, target, step = shown, float(text), 10
        d = len(text.split('.')[1]) if '.' in text else 0
        if step > 0:
            step -= 1
            shown = target + (start - target) * step / 10
        frame = toledo(shown, d, step > 0) if '托利多' in a.type else xk3190(shown, d)
        try:
            os.write(master, frame)
        except BlockingIOError:
            pass                            # nobody reads the port: the frame is dropped
        time.sleep(0.1)


if __name__ == '__main__':
    main()
