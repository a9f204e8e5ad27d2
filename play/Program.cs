// The start: a new game, then one command a line from standard input.
using System;

public static class Program
{
    public static void Main()
    {
        // The game's text includes non-ASCII characters, so the console is switched to UTF-8
        // before anything is printed.
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Host.Start();
        // Shows the panels open after the first settled frames, before any command is read.
        Console.WriteLine("panels: " + string.Join(", ", Host.Panels()));
        string line;
        // ReadLine returns null at the end of input, which ends the loop just as "quit" does.
        while ((line = Console.ReadLine()) != null)
        {
            // With a limit of three, the third word keeps the rest of the line, so "type Name
            // hello world" sets the text "hello world".
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            if (words[0] == "quit")
            {
                break;
            }
            if (words[0] == "click" && words.Length == 2)
            {
                Console.WriteLine(Host.Click(words[1]));
            }
            else if (words[0] == "look" && words.Length == 2)
            {
                Console.WriteLine(Host.Look(words[1]));
            }
            else if (words[0] == "type" && words.Length >= 2)
            {
                // "type NAME" with no text sets the field to the empty string.
                Console.WriteLine(Host.Type(words[1], words.Length == 3 ? words[2] : ""));
            }
            else
            {
                Console.WriteLine("commands: click NAME, type NAME TEXT, look NAME, quit");
            }
        }
    }
}
