// Starts the game in the example host: the scene named as the argument (giris unless given), then one
// command a line from standard input.
using System;

new Host(args.Length > 0 ? args[0] : "giris", Console.Out).Run(Console.In);
