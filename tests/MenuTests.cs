/*
 * Main-menu tests check panel visibility and printed output after menu and panel button methods
 * are called through Play.
 */
using UnityEngine;
using Xunit;

public class MenuTests : World
{
    [Fact]
    public void MainMenuOpensPanelsLoadsTheGameAndQuits()
    {
        // Build resets the frame rate to -1, so the 30 asserted below is set while these commands
        // run. EXIT stops Run, so the NEW_GAME after it is never read.
        var output = Play("GlavniMENI.OPTION\nGlavniMENI.HIGHSCORE\nGlavniMENI.ABOUT_RULES\nGlavniMENI.PLAY_SOUND_BUTTON_KLIK\nGlavniMENI.GlavniMeni_NEWGAME\nGlavniMENI.EXIT\nGlavniMENI.GlavniMeni_NEWGAME");

        Assert.Equal(30, Application.targetFrameRate);
        Assert.True(Program.Named("panel_OPCIJE").activeSelf && Program.Named("panel_HIGHSCORE_MENU").activeSelf && Program.Named("panel_ABOUT_RULES").activeSelf);
        Assert.Equal("PlayOneShot klick 0.85\nLoadScene prva\nApplication.Quit\n", output.ReplaceLineEndings("\n"));
    }

    [Fact]
    public void OptionsBackClosesThePanel()
    {
        Play("GlavniMENI.OPTION\nPanel_OPTIONS.BACK");

        Assert.False(Program.Named("panel_OPCIJE").activeSelf);
    }

    [Fact]
    public void AboutRulesSwitchBetweenRulesAboutAndBack()
    {
        // RULES shows panel_RULES and keeps panel_ABOUT_RULES open. ABOUT shows panel_ABOUT and
        // hides panel_ABOUT_RULES. BACK_CHILDERN hides both child panels and reopens it, and BACK
        // closes it.
        Play("GlavniMENI.ABOUT_RULES\npanel_ABOUT_HELP.RULES");
        Assert.True(Program.Named("panel_RULES").activeSelf && Program.Named("panel_ABOUT_RULES").activeSelf);

        Play("GlavniMENI.ABOUT_RULES\npanel_ABOUT_HELP.ABOUT");
        Assert.True(Program.Named("panel_ABOUT").activeSelf);
        Assert.False(Program.Named("panel_ABOUT_RULES").activeSelf);

        Play("GlavniMENI.ABOUT_RULES\npanel_ABOUT_HELP.RULES\npanel_ABOUT_HELP.ABOUT\npanel_ABOUT_HELP.BACK_CHILDERN");
        Assert.False(Program.Named("panel_RULES").activeSelf || Program.Named("panel_ABOUT").activeSelf);
        Assert.True(Program.Named("panel_ABOUT_RULES").activeSelf);

        Play("GlavniMENI.ABOUT_RULES\npanel_ABOUT_HELP.BACK");
        Assert.False(Program.Named("panel_ABOUT_RULES").activeSelf);
    }
}
