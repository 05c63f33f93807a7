// The start: plays the host for one dungeon hallway (see README).
public static class Program
{
    public static int Main() { return 0; }
}
