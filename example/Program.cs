// The Android host's part: installs and starts LanmeNix on the stand-in device, prints the screen after every step
// and reads a user's commands from standard input, one a line (README.md lists them).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using Android.Host;

static class Program
{
    /// <summary>
    /// The app's assembly, found through its launcher activity's type; Device.Launch gets it at
    /// start-up and the start command passes it to Device.Start.
    /// </summary>
    static readonly Assembly app = typeof(lorveNix.splashActivity).Assembly;

    // the screen goes to standard output; what the app itself writes (the device's log) to standard error
    static System.IO.TextWriter screen;

    static void Main()
    {
        // The real standard output is kept as the screen before SetOut, so from then on anything
        // written through Console, the app's log included, goes to standard error.
        screen = Console.Out;
        Console.SetOut(Console.Error);
        Step(() => Device.Launch(app));
        string line;
        // One command per line until input ends and ReadLine gives null, or until quit; a line of
        // only spaces splits into no words and is skipped without echo or screen.
        while ((line = Console.ReadLine()) != null)
        {
            List<string> words = Words(line);
            if (words.Count == 0)
                continue;
            if (words[0] == "quit")
                break;
            screen.WriteLine("> " + line.Trim());
            Step(() => Do(words));
        }
    }

    /// <summary>
    /// Any exception from the step is printed as a line starting with "!" and the loop carries on;
    /// the screen is printed after success and failure alike.
    /// </summary>
    static void Step(Action step)
    {
        try
        {
            step();
        }
        catch (Exception e)
        {
            screen.WriteLine("! " + e.Message);
        }
        screen.WriteLine(Device.Screen());
    }

    static void Do(List<string> w)
    {
        // The words after the command, rejoined with single spaces, so the quoting is gone: tap
        // "Book now" gives rest Book now.
        string rest = w.Count > 1 ? string.Join(" ", w.GetRange(1, w.Count - 1)) : "";
        switch (w[0])
        {
            case "tap":
                // Exactly two arguments whose second starts with lower-case letters and a colon,
                // as in tap Call tel:123, follow that link; anything else taps the whole rest.
                if (w.Count == 3 && Regex.IsMatch(w[2], "^[a-z]+:"))
                    Device.FollowLink(w[1], w[2]);
                else
                    Device.Tap(rest);
                break;
            case "row": Device.TapRow(int.Parse(w[1])); break;
            // The second word names the field and the remaining words, rejoined, are the text;
            // with no text the field gets an empty string.
            case "type": Device.TypeText(w[1], w.Count > 2 ? string.Join(" ", w.GetRange(2, w.Count - 2)) : ""); break;
            case "pick": Device.Pick(w[1], string.Join(" ", w.GetRange(2, w.Count - 2))); break;
            case "date": Device.PickDate(w[1], DateTime.ParseExact(w[2], "yyyy-MM-dd", CultureInfo.InvariantCulture)); break;
            case "scroll": Device.ScrollToEnd(); break;
            case "press": Device.Press(rest); break;
            case "back": Device.Back(); break;
            case "home": Device.Home(); break;
            case "return": Device.Return(); break;
            // Invariant culture makes the decimal separator a dot whatever the host's locale, so
            // 23.5 always parses as twenty-three and a half.
            case "fix": Device.Fix(double.Parse(w[1], CultureInfo.InvariantCulture), double.Parse(w[2], CultureInfo.InvariantCulture)); break;
            case "network": Device.Network(w[1] == "on"); break;
            case "start":
                Dictionary<string, string> extras = new Dictionary<string, string>();
                // Each later word is split at its first '=', so a=b=c gives key a and value b=c; a
                // repeated key keeps its last value, and a word without '=' throws, which Step
                // reports.
                foreach (string pair in w.GetRange(2, w.Count - 2))
                    extras[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
                Device.Start(app, w[1], extras);
                break;
            default: throw new ArgumentException("unknown command '" + w[0] + "' (see README.md)");
        }
    }

    // The line's words; "double quotes" keep spaces in one word.
    static List<string> Words(string line)
    {
        List<string> words = new List<string>();
        // An unmatched quote can match neither alternative, so it is dropped and splits the word
        // around it: a"b gives a and b.
        foreach (Match m in Regex.Matches(line, "(?:\"[^\"]*\"|[^\\s\"])+"))
            words.Add(m.Value.Replace("\"", ""));
        return words;
    }
}
