// Plays the game's part: sets the script's variables from name=value arguments, runs Main and
// prints the record of what the script asked the game for.
using System;

RMScript script = new RMScript();
foreach (string strArg in args)
{
	string[] nameValue = strArg.Split('=', 2);
	script.Variables[nameValue[0]] = nameValue[1];
}
script.Main();
foreach (string strLine in RandomMap.Record)
{
	Console.WriteLine(strLine);
}
