// Starts the game on the console device: commands on stdin, the screen on stdout.
public static class Program
{
    public static void Main(string[] args) => Device.ConsoleDevice.Main(typeof(ReDraw.Droid.AndroidApp).Assembly, args);
}
