/*
 * Runs the program's entry point with the console's input replaced by a scripted StringReader, one
 * command per line: a click, a key name, an axis=value setting or a wait. Everything the program
 * prints is captured and checked for screen headers, game status lines, pause buttons and the
 * final quit message.
 */
using System;
using System.IO;
using Xunit;

/// <summary>
/// The start, played from its standard input as a person would.
/// </summary>
public class StartTests : SceneTest
{
	[Fact]
	public void APlayerWalksTheMenusPlaysLevel1AndQuits()
	{
		string input = string.Join("\n", "click 100 600", "click 400 650", "Return",
			"Player 2 Vertical Keys=1", "wait 60", "Player 2 Vertical Keys=0", "Escape", "Player 1 Vertical Keys=-1",
			"Player 1 Vertical Keys=0", "Return", "Player 1 Vertical Keys=1", "Player 1 Vertical Keys=0", "Return", "wait 5");
		TextReader stdin = Console.In;
		TextWriter stdout = Console.Out;
		StringWriter output = new StringWriter();
		try
		{
			Console.SetIn(new StringReader(input));
			Console.SetOut(output);
			// The entry point is taken from the assembly that holds Levels and invoked with an
			// empty argument array.
			typeof(Levels).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
		}
		finally
		{
			// The console is restored even if the run throws, so later tests write to the real
			// console.
			Console.SetIn(stdin);
			Console.SetOut(stdout);
		}
		string shown = output.ToString();
		Assert.Contains("== Credits\nArt - ", shown);
		Assert.Contains("== Level 1\nplayer at (0.0, -2.0, 0.0), health 3; enemies 1; bullets 0; score 0; lives x 5", shown);
		Assert.Contains("enemies 0; bullets", shown);
		Assert.Contains("score 300; lives x 5", shown);
		Assert.Contains("Paused\n  [Continue]", shown);
		Assert.Contains("> [Main Menu]", shown);
		// The output must end with the Quit button focused and the quit message, so the final
		// Return ends the run.
		Assert.EndsWith("> [Quit] at 51,664 size 256x64\nThe game quit.\n", shown);
	}
}
