/*
 * Each test drives the game scene through Play with newline-separated commands in
 * Program.Execute's language, then checks object states, component values and the printed output.
 * Objects are looked up with Program.Named, which also finds inactive ones.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : World
{
    [Fact]
    public void SettingsResumeRestartMenuAndSoundToggles()
    {
        var output = Play("Panel_settings.RESTART\nPanel_settings.MAIN_MENU\ntoggle SOUND_ON/OFF off\nPanel_settings.Sound_ON_OFF\ntoggle MusicON/OFF off\nPanel_settings.Music_ON_OFF\nPanel_settings.RESUME");

        // Only the two scene loads are printed; the sound and music toggles switched off zero the
        // volumes of the throw button's and the camera's AudioSource.
        Assert.Equal("LoadScene prva\nLoadScene MENI\n", output.ReplaceLineEndings("\n"));
        Assert.False(Program.Named("Setings_panel").activeSelf);
        Assert.Equal(0, Program.Named("Dugme_throw").GetComponent<AudioSource>().volume);
        Assert.Equal(0, Program.Named("Main Camera").GetComponent<AudioSource>().volume);

        // Switching each toggle off and then on again brings both volumes back to 1.
        Play("toggle SOUND_ON/OFF off\nPanel_settings.Sound_ON_OFF\ntoggle SOUND_ON/OFF on\nPanel_settings.Sound_ON_OFF\ntoggle MusicON/OFF off\nPanel_settings.Music_ON_OFF\ntoggle MusicON/OFF on\nPanel_settings.Music_ON_OFF");
        Assert.Equal(1, Program.Named("Dugme_throw").GetComponent<AudioSource>().volume);
        Assert.Equal(1, Program.Named("Main Camera").GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void HelpPanelCloses()
    {
        Play("Panel_help.Close_Help_Panel");

        Assert.False(Program.Named("Help_Panel").activeSelf);
    }

    [Fact]
    public void EndPanelOpensTheEntryShowsTheSheetAndLeaves()
    {
        Play("type unos_imena Ana\nLOAD_SAVE_HIGHSCORE.SAVE\nEndGAME_NEW.SAVE_RESULT\nEndGAME_NEW.SHOW_RESULT");
        string[] game = { "Panel_End", "Kockice", "Dugme_throw", "Dugme_Settings", "Dugme_Help", "Dugme_Exit", "Maska_Za_Dugme_Throw" };

        Assert.True(Program.Named("dugme_SAVE").activeSelf && Program.Named("polje_za_upis_imena").activeSelf && Program.Named("Dugme_Back").activeSelf);
        Assert.False(Program.Named("nepravilan_unos").activeSelf);
        Assert.Equal("", TextOf("Uneseno_Ime"));
        Assert.DoesNotContain(game, name => Program.Named(name).activeSelf);

        // The final NEW_GAME comes after EXIT, so Run never reads it: the output holds one
        // "LoadScene prva", not two.
        var output = Play("EndGAME_NEW.SHOW_RESULT\nEndGAME_NEW.BACK_TO_END_PANEL\nEndGAME_NEW.NEW_GAME\nEndGAME_NEW.MAIN_MENU\nEndGAME_NEW.EXIT\nEndGAME_NEW.NEW_GAME");
        Assert.All(game, name => Assert.True(Program.Named(name).activeSelf));
        Assert.False(Program.Named("Dugme_Back").activeSelf);
        Assert.Equal("LoadScene prva\nLoadScene MENI\nApplication.Quit\n", output.ReplaceLineEndings("\n"));
    }

    static readonly string[] Bonuses = { "BONUS1SLOBODNA", "BONUS2NADOLE", "BONUS3NAGORE", "BONUS4NAJAVA" };

    [Fact]
    public void ColumnBonusPulsesOnceAtSixty()
    {
        // Totals of 60, 63 and 99 all start the pulse, and each Text left empty is still checked.
        // After 20 frames every bonus is at scale 3 with alpha 0.15.
        Play("type SlobodnaZBIR1 60\ntype NadoleZBIR1 63\ntype NagoreZBIR1 60\ntype NajavaZBIR1 99\nframes 20");
        foreach (var bonus in Bonuses)
        {
            Assert.Equal(3, Program.Named(bonus).transform.localScale.x, 3);
            Assert.Equal(0.15, Program.Named(bonus).GetComponent<Image>().color.a, 3);
        }

        // After 145 frames every alpha is back to 0, so the pulse does not repeat.
        Play("type SlobodnaZBIR1 60\ntype NadoleZBIR1 63\ntype NagoreZBIR1 60\ntype NajavaZBIR1 99\nframes 95\nframes 50");
        Assert.All(Bonuses, bonus => Assert.Equal(0, Program.Named(bonus).GetComponent<Image>().color.a));
    }

    [Fact]
    public void ColumnBonusWaitsWhileTheTotalIsEmptyOrUnderSixty()
    {
        // A total of 59, a total of 1 and empty totals leave scale and alpha at 1 for all four
        // bonuses.
        Play("type SlobodnaZBIR1 59\ntype NagoreZBIR1 1\nframes 30");

        Assert.All(Bonuses, bonus => Assert.Equal((1f, 1f), (Program.Named(bonus).transform.localScale.x, Program.Named(bonus).GetComponent<Image>().color.a)));
    }

    [Fact]
    public void BlinkerFadesToRedAndBack()
    {
        Play("frames 1");
        // After one frame green is at 0.97; after 40 more it has fallen to 0.19.
        Assert.Equal(0.97, Program.Named("blinker").GetComponent<Image>().color.g, 3);

        Play("frames 40");
        Assert.Equal(0.19, Program.Named("blinker").GetComponent<Image>().color.g, 3);
    }

    [Fact]
    public void DieIsThrownByReturnAndLogsTheFaceUp()
    {
        // The Return key is down only in the first frame, so force and torque are each applied
        // once, with magnitude 1000. Each of the three frames logs the face that is up: 1, 1, then
        // 2 after a 90 degree turn about x.
        var output = Play("key Return\nframes 1\nframes 1\nturn Kockica 90 0 0\nframes 1");
        var body = Program.Named("Kockica").GetComponent<Rigidbody>();

        Assert.Equal(1000, body.force.magnitude, 1);
        Assert.Equal(1000, body.torque.magnitude, 1);
        Assert.Equal(new[] { "1", "1", "2" }, output.Split('\n', System.StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()));
    }
}
