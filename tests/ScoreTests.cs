using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

public class LocalScoreTests : World
{
    static string File => Path.Combine(Application.persistentDataPath, "highscore.xml");

    [Fact]
    public void SavingAResultAppendsItToTheFileAndHidesTheEntry()
    {
        Play("EndGAME_NEW.SAVE_RESULT\ntype unos_imena Marko\ntype Rezultat_Partije 245\nLOAD_SAVE_HIGHSCORE.LOCAL_SAVE");
        Assert.DoesNotContain(new[] { "polje_za_upis_imena", "dugme_SAVE", "dugme_SAVE_RESULT" }, name => Program.Named(name).activeSelf);

        // The first save's name and the second save's score are both in the file, so a later save
        // keeps the earlier entries.
        Play("type unos_imena Jovana\ntype Rezultat_Partije 300\nLOAD_SAVE_HIGHSCORE.LOCAL_SAVE");
        var saved = System.IO.File.ReadAllText(File);
        Assert.Contains("<Ime>Marko</Ime>", saved);
        Assert.Contains("<Rezultat>300</Rezultat>", saved);
    }

    [Fact]
    public void ANameUnderFourLettersSavesNothing()
    {
        // "Ana" has three letters, so no file is written and the entry field stays open.
        Play("EndGAME_NEW.SAVE_RESULT\ntype unos_imena Ana\ntype Rezultat_Partije 245\nLOAD_SAVE_HIGHSCORE.LOCAL_SAVE");

        Assert.False(System.IO.File.Exists(File));
        Assert.True(Program.Named("polje_za_upis_imena").activeSelf);
    }

    [Fact]
    public void LocalTableShowsTheBestTenAndBackResetsIt()
    {
        Play("GlavniMENI.HIGHSCORE\nLOAD_SAVE_HIGHSCORE.LOCAL_LOAD_HIGHSCORES");
        Assert.Equal("------", TextOf("LabelaRezultat0"));

        // Eleven saves score 10 to 110. The table keeps the best ten, so row 0 is 110 and row 9 is
        // 20, and the 10 is left out.
        foreach (var score in Enumerable.Range(1, 11))
            Play($"type unos_imena Igrac{score}\ntype Rezultat_Partije {score * 10}\nLOAD_SAVE_HIGHSCORE.LOCAL_SAVE");
        Play("GlavniMENI.HIGHSCORE\nLOAD_SAVE_HIGHSCORE.LOCAL_LOAD_HIGHSCORES");
        Assert.Equal(("110", "Igrac11"), (TextOf("LabelaRezultat0"), TextOf("ImeRez0")));
        Assert.Equal("20", TextOf("LabelaRezultat9"));
        Assert.NotEqual("------", TextOf("Vreme9"));
        Assert.False(Program.Named("panel_HIGHSCORE_MENU").activeSelf);
        // Loading moves the local panel to y -105; its BACK returns it to the -1320 that Build
        // set.
        Assert.Equal(-105, Program.Named("panel_HighScore_Local").GetComponent<RectTransform>().anchoredPosition.y);

        Play("GlavniMENI.HIGHSCORE\nLOAD_SAVE_HIGHSCORE.LOCAL_LOAD_HIGHSCORES\nPanel_HIGHSCORE_LOKAL.BACK");
        Assert.Equal("------", TextOf("ImeRez0"));
        Assert.True(Program.Named("panel_HIGHSCORE_MENU").activeSelf);
        Assert.Equal(-1320, Program.Named("panel_HighScore_Local").GetComponent<RectTransform>().anchoredPosition.y);
    }
}

// The online table against the leaderboard stand-in, which the game reaches through the proxy setting.
public class OnlineScoreTests : World, IDisposable
{
    /// <summary>
    /// Port 0 lets the system choose a free port. The two codes are the ones in the dreamlo.com
    /// URLs that the game and these tests use.
    /// </summary>
    readonly WebApplication server = Leaderboard.Create(new[] { "--urls", "http://127.0.0.1:0", "--private", "YOUR_DREAMLO_PRIVATE_CODE", "--public", "YOUR_DREAMLO_PUBLIC_CODE", "--Logging:LogLevel:Default=Warning" });

    public OnlineScoreTests()
    {
        server.StartAsync().Wait();
        // DefaultProxy is process-wide, so every later HttpClient request goes to the local
        // server, including each one WWW makes. The server's routes then match the path of those
        // dreamlo.com URLs.
        HttpClient.DefaultProxy = new WebProxy(server.Urls.First());
    }

    public void Dispose() => server.StopAsync().Wait();

    const string Upload = "type unos_imena Marko Polo\ntype Rezultat_Partije 245\nLOAD_SAVE_HIGHSCORE.SAVE\ntype unos_imena Jovana\ntype Rezultat_Partije 300\nLOAD_SAVE_HIGHSCORE.SAVE\n";

    [Fact]
    public void UploadSendsTheNameWithSixDigitsAndTheScore()
    {
        // EscapeURL turns the space in "Marko Polo" into '+', and the server turns it back. The
        // stored name gets six digits appended before the score.
        var output = Play("EndGAME_NEW.SAVE_RESULT\ntype unos_imena Marko Polo\ntype Rezultat_Partije 245\nLOAD_SAVE_HIGHSCORE.SAVE");

        Assert.Equal("Upload Successful", output.Trim());
        Assert.Matches(@"^Marko Polo\d{6}\|245\|", new WWW("http://dreamlo.com/lb/YOUR_DREAMLO_PUBLIC_CODE/pipe/").text);
        Assert.False(Program.Named("polje_za_upis_imena").activeSelf || Program.Named("dugme_SAVE").activeSelf || Program.Named("nepravilan_unos").activeSelf);
    }

    [Fact]
    public void UploadOfANameUnderFourLettersShowsTheNotice()
    {
        // A name under four letters prints nothing, shows the notice and sends nothing, so the
        // board stays empty.
        var output = Play("EndGAME_NEW.SAVE_RESULT\ntype unos_imena Ana\ntype Rezultat_Partije 245\nLOAD_SAVE_HIGHSCORE.SAVE");

        Assert.Equal("", output);
        Assert.True(Program.Named("nepravilan_unos").activeSelf);
        Assert.Equal("", new WWW("http://dreamlo.com/lb/YOUR_DREAMLO_PUBLIC_CODE/pipe/").text);
    }

    [Fact]
    public void OnlineTableShowsTheScoresBestFirst()
    {
        // Rows come back best first, with the six digits removed from each name. Row 2 stays
        // "------", the chooser is hidden and the first page moves to (0, -8).
        Play(Upload + "GlavniMENI.HIGHSCORE\nLOAD_SAVE_HIGHSCORE.DownloadHighscores");

        Assert.Equal(("300", "Jovana"), (TextOf("GLabelaRezultat0"), TextOf("GImeRez0")));
        Assert.Equal(("245", "Marko Polo"), (TextOf("GLabelaRezultat1"), TextOf("GImeRez1")));
        Assert.NotEqual("------", TextOf("GVreme1"));
        Assert.Equal("------", TextOf("GImeRez2"));
        Assert.False(Program.Named("panel_HIGHSCORE_MENU").activeSelf);
        Assert.Equal(new Vector2(0, -8), Program.Named("panel_Highscore_GLOBAL_0_20").GetComponent<RectTransform>().anchoredPosition);

        // A device whose culture writes dates unlike the server.
        var culture = CultureInfo.CurrentCulture;
        // The server writes dates in the invariant culture. The download must still fill the table
        // when the device's culture formats dates another way. The finally restores the culture
        // even if the command fails.
        CultureInfo.CurrentCulture = new CultureInfo("sr-Latn-RS");
        try
        {
            Play("LOAD_SAVE_HIGHSCORE.DownloadHighscores");
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        Assert.Equal(("300", "Jovana"), (TextOf("GLabelaRezultat0"), TextOf("GImeRez0")));
    }

    [Fact]
    public async Task OnlineTableReportsAServerThatIsDown()
    {
        // With the server stopped, the proxy cannot be reached. WWW records the error, which is
        // printed, and the chooser stays visible.
        await server.StopAsync();

        var output = Play("GlavniMENI.HIGHSCORE\nLOAD_SAVE_HIGHSCORE.DownloadHighscores");

        Assert.StartsWith("Error Downloading: ", output);
        Assert.True(Program.Named("panel_HIGHSCORE_MENU").activeSelf);
    }

    [Fact]
    public void OnlineTablePagesAndCloses()
    {
        string[] pages = { "0_20", "20_40", "40_60", "60_80", "80_100" };
        Vector2 At(string page) => Program.Named("panel_Highscore_GLOBAL_" + page).GetComponent<RectTransform>().anchoredPosition;

        // Each NEXT sends the shown page back to its home position and brings in the next one, so
        // only "80_100" ends at (0, -8). The BACK steps walk the other way, ending with "0_20" at
        // (0, -8).
        Play(Upload + "LOAD_SAVE_HIGHSCORE.DownloadHighscores\nPanel_HIGHSCORE_GLOBAL.NEXT20_40\nPanel_HIGHSCORE_GLOBAL.NEXT40_60\nPanel_HIGHSCORE_GLOBAL.NEXT60_80\nPanel_HIGHSCORE_GLOBAL.NEXT80_100");
        Assert.Equal(new[] { new Vector2(6000, 0), new Vector2(7000, 0), new Vector2(8000, 0), new Vector2(9000, 0), new Vector2(0, -8) }, pages.Select(At));

        Play(Upload + "LOAD_SAVE_HIGHSCORE.DownloadHighscores\nPanel_HIGHSCORE_GLOBAL.NEXT20_40\nPanel_HIGHSCORE_GLOBAL.NEXT40_60\nPanel_HIGHSCORE_GLOBAL.NEXT60_80\nPanel_HIGHSCORE_GLOBAL.NEXT80_100\nPanel_HIGHSCORE_GLOBAL.BACK60_80\nPanel_HIGHSCORE_GLOBAL.BACK40_60\nPanel_HIGHSCORE_GLOBAL.BACK20_40\nPanel_HIGHSCORE_GLOBAL.BACK0_20");
        Assert.Equal(new[] { new Vector2(0, -8), new Vector2(7000, 0), new Vector2(8000, 0), new Vector2(9000, 0), new Vector2(10000, 0) }, pages.Select(At));

        // BACK clears the global rows, reopens the chooser and returns "0_20" to (6000, 0).
        Play(Upload + "LOAD_SAVE_HIGHSCORE.DownloadHighscores\nPanel_HIGHSCORE_GLOBAL.BACK");
        Assert.Equal("------", TextOf("GImeRez0"));
        Assert.True(Program.Named("panel_HIGHSCORE_MENU").activeSelf);
        Assert.Equal(new Vector2(6000, 0), At("0_20"));

        // This path clears the rows as well, but leaves "0_20" at y -105 instead of 0.
        Play(Upload + "LOAD_SAVE_HIGHSCORE.DownloadHighscores\nPanel_HIGHSCORE_GLOBAL.MAAIN_MENU\nLOAD_SAVE_HIGHSCORE.BACK");
        Assert.Equal("------", TextOf("GLabelaRezultat0"));
        Assert.Equal(new Vector2(6000, -105), At("0_20"));
    }
}
