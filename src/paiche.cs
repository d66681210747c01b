namespace JALBELIO
{
    // 派车单样式 yangshi1…yangshi24 (yulan3.dayin, Paicheyulan): each prints the dispatch ticket
    // that paiche19 lays out, on its paper and printer.
    public class paiche1 : paiche19
    {
    }

    public class paiche2 : paiche19
    {
    }

    public class paiche3 : paiche19
    {
    }

    public class paiche4 : paiche19
    {
    }

    public class paiche5 : paiche19
    {
    }

    public class paiche6 : paiche19
    {
    }

    public class paiche7 : paiche19
    {
    }

    public class paiche8 : paiche19
    {
    }

    public class paiche9 : paiche19
    {
    }

    public class paiche10 : paiche19
    {
    }

    public class paiche11 : paiche19
    {
    }

    public class paiche12 : paiche19
    {
    }

    public class paiche13 : paiche19
    {
    }

    public class paiche14 : paiche19
    {
    }

    public class paiche15 : paiche19
    {
    }

    public class paiche16 : paiche19
    {
    }

    public class paiche17 : paiche19
    {
    }

    public class paiche18 : paiche19
    {
    }

    public class paiche20 : paiche19
    {
    }

    public class paiche21 : paiche19
    {
    }

    public class paiche22 : paiche19
    {
    }

    public class paiche23 : paiche19
    {
    }

    public class paiche24 : paiche19
    {
    }
}
