using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

// Starts the built example as its own process in a folder of its own, types commands and reads
// what it prints: a screen at the start and one after each command, and the log.
class Player
{
	public const string Play = "click 1100 580", TakeOff = "click 500 320", Landing = "click 600 430", MidAir = "click 700 540";
	public const string Settings = "click 100 360", ShareButton = "click 100 430", MoreGames = "click 100 500", Help = "click 100 580";
	public const string Music = "click 800 350", Sound = "click 800 440", Control = "click 800 520", SettingsBack = "click 50 30";
	public const string Back = "key Escape", Yes = "click 420 480", No = "click 800 480";
	public const string Pause = "click 1150 100", Resume = "click 1080 200", PausedRestart = "click 1080 350", PausedMenu = "click 1080 500";
	public const string OverRestart = "click 1080 230", OverMenu = "click 1080 450";

	readonly string folder = Directory.CreateTempSubdirectory().FullName;
	public List<string[]> screens;
	public string log;

	public Player Run(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
		{
			WorkingDirectory = folder,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true
		};
		using (Process process = Process.Start(start))
		{
			var error = process.StandardError.ReadToEndAsync();
			var output = process.StandardOutput.ReadToEndAsync();
			try
			{
				foreach (string command in commands)
					process.StandardInput.WriteLine(command);
				process.StandardInput.Close();
			}
			catch (IOException)
			{
				// The run ended early, as Quit does.
			}
			process.WaitForExit();
			log = error.Result;
			screens = output.Result.Split("level ").Skip(1).Select(s => ("level " + s).Split('\n', StringSplitOptions.RemoveEmptyEntries)).ToList();
		}
		return this;
	}

	// Whether screen i draws that texture or a button of that name.
	public bool Shows(int i, string name)
	{
		return screens[i].Any(l => l.StartsWith("draw " + name + " ") || l.StartsWith("button " + name + " "));
	}

	public int Logged(string line)
	{
		return log.Split('\n').Count(l => l == line);
	}
}
