/*
 * Runs the built example player as a child process on typed lines and checks what each frame
 * printed: menu navigation, quitting, a carrot round with its countdown, and the score screen.
 * Frame i shows the effect of the line typed in frame i-1, since a frame prints its state before
 * Update and the click.
 */
using System.Diagnostics;
using Xunit;

public class MenuTests {
	const string MainMenu = "(texture)\n[Start]\n[Rules]\n[Quit]\n";
	const string ScoreScreen = "mfinish cam2\n[Again]\n[Menu]\n[Quit]\n";

	// Runs the built player on the typed lines and returns what each frame printed after "-- ".
	static string[] Play (params string[] lines) {
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Menu.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true };
		using var player = Process.Start(start);
		player.StandardInput.Write(string.Join("\n", lines) + "\n");
		player.StandardInput.Close();
		string output = player.StandardOutput.ReadToEnd();
		player.WaitForExit();
		Assert.Equal(0, player.ExitCode);
		// Dropping the text before the first "-- " makes frames[i] the output of frame i.
		return output.Split("-- ")[1..];
	}

	[Fact]
	public void RulesShowTheTextAndReturnBringsBackTheMenu () {
		var frames = Play("Rules", "Return", "");
		Assert.StartsWith("rules cam1\nCollect all the carrots", frames[1]);
		Assert.EndsWith("[Return]\n", frames[1]);
		Assert.Equal("mentry cam1\n" + MainMenu, frames[2]);
	}

	[Fact]
	public void QuitEndsThePlayer () {
		// Quit, clicked in frame 0, ends the process during frame 1 with exit code 0, so "Rules"
		// is never played.
		Assert.Equal(new[] { "mentry cam1\n" + MainMenu, "quit cam1\n" }, Play("Quit", "", "Rules"));
	}

	[Fact]
	public void ARoundCountsCarrotsUpToTheScoreScreen () {
		var frames = Play("Start", "", "carrot", "carrot", "carrot", "carrot", "carrot", "carrot", "Menu", "Start", "");
		Assert.StartsWith("game cam2\n", frames[1]);
		Assert.EndsWith("Carrots 0 / 6\n", frames[1]);
		for (int i = 2; i <= 7; i++)
			Assert.Equal(Countdown(frames[i - 1]) - 1, Countdown(frames[i]));
		Assert.EndsWith("Carrots 6 / 6\n", frames[7]);
		Assert.Equal(ScoreScreen, frames[8]);
		Assert.Equal("mentry cam2\n" + MainMenu, frames[9]);
		Assert.StartsWith("game cam2\n", frames[10]);
		Assert.EndsWith("Carrots 0 / 6\n", frames[10]);
		// A new round starts the countdown from the same value.
		Assert.Equal(Countdown(frames[1]), Countdown(frames[10]));
	}

	static int Countdown (string frame) {
		return int.Parse(frame.Split('\n')[3].Split(' ')[0]);
	}

	[Fact]
	public void AgainStartsTheCountAfresh () {
		var carrots = Enumerable.Repeat("carrot", 6);
		var frames = Play(carrots.Prepend("Start").Append("Again").Append("").Concat(carrots).Append("").ToArray());
		Assert.EndsWith("Carrots 0 / 6\n", frames[8]);
		Assert.Equal(Countdown(frames[1]), Countdown(frames[8]));
		Assert.Equal(ScoreScreen, frames[15]);
	}

	[Fact]
	public void AButtonTheScreenDoesNotShowChangesNothing () {
		// Again is not drawn on the main menu, so Button never returns true for it.
		Assert.Equal(new[] { "mentry cam1\n" + MainMenu, "mentry cam1\n" + MainMenu }, Play("Again", ""));
	}
}
