// The launcher: starts the app's MainLauncher activity (`--reset` clears the app's data first), then
// reads one command a line and prints what happens.
using System;
using System.Linq;
using StandIn;

Host.Output += Console.WriteLine;
Device.Start(typeof(LorreNo.Resource).Assembly, args.Contains("--reset"));
string line;
while ((line = Console.ReadLine()) != null && Device.Run(line)) { }
Device.Stop();
