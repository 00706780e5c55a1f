// The start. Unity can't be had here, so this does the host's part and no more: it builds the
// prime-number grid scene, presses the buttons named on the command line (2, 3, 5, reset, open,
// close), runs frames until the tiles have spun away, and prints the numbers still showing.
//   dotnet run --project example -- 2 3     prints 1 5 7 11 13 17 19 23 25 29
using System;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        Application.logMessageReceived += (text, stack, type) =>
        {
            if (type == LogType.Error || type == LogType.Exception) Console.Error.WriteLine(text);
        };
        PrimeGrid scene = PrimeGrid.Build();
        Host.Frame();
        foreach (string name in args)
        {
            if (!scene.Buttons.ContainsKey(name))
            {
                Console.Error.WriteLine("unknown button " + name + "; the buttons are " + string.Join(", ", scene.Buttons.Keys));
                return 2;
            }
            scene.Buttons[name].Press();
            Host.Frame();
        }
        Host.Run(PrimeGrid.SpinTime + 0.5f);
        Console.WriteLine(scene.Showing());
        return 0;
    }
}
