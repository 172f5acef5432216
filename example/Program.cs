// The start: builds the scene and plays it from typed commands, one a line, until the input ends.
using System;
using System.Globalization;
using System.Linq;

namespace Paffbird
{
    public static class Program
    {
        public static void Main()
        {
            Scene scene = new Scene();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Runs of spaces count as one separator, so a blank line gives no words, a null
                // command and the help text below.
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                string command = words.FirstOrDefault();
                if (command == "click" && words.Length > 1)
                {
                    // The remaining words are joined with single spaces, so a name like "Sphere 1"
                    // can be clicked; Click's result is dropped, so a hidden or unknown button
                    // does nothing and prints nothing.
                    scene.Click(string.Join(" ", words.Skip(1)));
                }
                else if (command == "tap" && words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                    && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
                {
                    // Both numbers were parsed with the invariant culture, so "1.5" reads the same
                    // whatever the machine's locale.
                    scene.Tap(x, y);
                }
                else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                {
                    scene.Wait(seconds);
                }
                else if (command == "show")
                {
                    Console.Write(scene.Show());
                }
                else
                {
                    // Anything else lands here, including a tap or wait whose numbers fail to
                    // parse.
                    Console.WriteLine("commands: click NAME, tap X Y, wait SECONDS, show");
                }
            }
        }
    }
}
