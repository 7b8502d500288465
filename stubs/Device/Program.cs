// The device stand-in's launcher: starts the app and reads the user's commands from the terminal or a piped file.
using System;
using System.Globalization;
using System.Linq;
using Wellavio.Device;

// Commands, one a line:
//   screen          show the screen again
//   tap N           tap line N (a button, switch, tappable view, list item, tab, dialog button...)
//   type N text     type the text into line N (an entry, editor or search box; it takes the focus)
//   enter N         press enter in line N (Completed / search)
//   touch N x y     a finger down and up at x y on the view of line N (Forms units from its top left)
//   drag N x1 y1 x2 y2   a finger down at x1 y1 on the view of line N, moved to x2 y2, and up
//   hold N          a long press on line N (a list row)
//   swipe N left|right  swipe line N (a list row) to the left or right
//   slide N value   drag the slider on line N to the value
//   back            the back button (the activity's OnBackPressed)
//   home            the home button (the app goes to the back); resume brings it to the front again
//   network NET     the phone's network: none, wifi or cellular
//   notify K=V ...  a tapped notification: a new intent with these extras (a whole number an int, else a string;
//                   "V" a string) to the running activity
//   notification    tap the newest notification shown (the first ~ notification: line)
//   wait MS         let the app run for MS milliseconds
//   quit            close the activity and terminate the app
// Start: dotnet run --project stubs/Device [-- --ext-param VALUE]   (the launch as from another app with ext_param)
string extParam = null;
for (int i = 0; i + 1 < args.Length; i++)
{
    if (args[i] == "--ext-param")
        extParam = args[i + 1];
}

var device = DeviceHost.Launch(extParam);
Console.Write(device.Screen());
string line;
while (!device.Terminated && (line = Prompt()) != null)
{
    line = line.Trim();
    if (line.Length == 0 || line.StartsWith("#"))
        continue;
    if (Console.IsInputRedirected)
        Console.WriteLine("> " + line);
    var parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    try
    {
        int n = parts.Length > 1 && int.TryParse(parts[1], out var number) ? number : -1;
        var at = parts.Length > 2 ? parts[2].Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => double.TryParse(p, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : double.NaN).ToArray() : new double[0];
        switch (parts[0])
        {
            case "screen":
                Console.Write(device.Screen());
                break;
            case "tap" when n > 0:
                Console.Write(device.Tap(n));
                break;
            case "type" when n > 0:
                Console.Write(device.Type(n, parts.Length > 2 ? parts[2] : ""));
                break;
            case "enter" when n > 0:
                Console.Write(device.Enter(n));
                break;
            case "touch" when n > 0 && at.Length == 2 && !at.Contains(double.NaN):
                Console.Write(device.Touch(n, at[0], at[1]));
                break;
            case "drag" when n > 0 && at.Length == 4 && !at.Contains(double.NaN):
                Console.Write(device.Drag(n, at[0], at[1], at[2], at[3]));
                break;
            case "hold" when n > 0:
                Console.Write(device.Hold(n));
                break;
            case "swipe" when n > 0:
                Console.Write(device.Swipe(n, parts.Length > 2 ? parts[2] : ""));
                break;
            case "slide" when n > 0:
                Console.Write(device.Slide(n, parts.Length > 2 ? parts[2] : ""));
                break;
            case "back":
                Console.Write(device.Back());
                break;
            case "home":
                Console.Write(device.Home());
                break;
            case "resume":
                Console.Write(device.Resume());
                break;
            case "network" when parts.Length == 2:
                Console.Write(device.Network(parts[1]));
                break;
            case "notify" when parts.Length > 1:
                Console.Write(device.Notify(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)[1..]));
                break;
            case "notification":
                Console.Write(device.TapNotification());
                break;
            case "wait" when n >= 0:
                Console.Write(device.Wait(n));
                break;
            case "quit":
                device.Quit();
                Console.Write(device.Screen());
                break;
            default:
                Console.WriteLine("? commands: screen, tap N, type N text, enter N, touch N x y, drag N x1 y1 x2 y2, hold N, swipe N left|right, slide N value, back, home, resume, network none|wifi|cellular, notify K=V ..., notification, wait MS, quit");
                break;
        }
    }
    catch (ArgumentException e)
    {
        Console.WriteLine("? " + e.Message);
    }
}
if (!device.Terminated)
    device.Quit();
foreach (var note in device.TakeNotes())
    Console.WriteLine(note);

static string Prompt()
{
    if (!Console.IsInputRedirected)
        Console.Write("> ");
    return Console.ReadLine();
}
