// Small working stand-in for the online leaderboard web service (dreamlo.com/lb/) that LOAD_SAVE_HIGHSCORE
// calls, on this machine: "/lb/{private code}/add/{name}/{score}" stores a score, "/lb/{public code}/pipe/"
// lists them, best first. The two codes are given at the start: --private CODE --public CODE.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

public static class Leaderboard
{
    public static void Main(string[] args) => Create(args).Run();

    public static WebApplication Create(string[] args)
    {
        var app = WebApplication.Create(args);
        var privateCode = app.Configuration["private"];
        var publicCode = app.Configuration["public"];
        var scores = new ConcurrentDictionary<string, (int Score, DateTime Time)>();

        app.MapGet("/lb/{code}/add/{name}/{score:int}", (string code, string name, int score) =>
        {
            if (code != privateCode)
                return Results.NotFound();
            // WWW.EscapeURL writes a space as '+'.
            scores[name.Replace('+', ' ')] = (score, DateTime.Now);
            return Results.Text("OK");
        });

        // One line an entry: name|score|seconds|text|date|index, the date as the server writes it, whatever the player's culture.
        app.MapGet("/lb/{code}/pipe", (string code) => code != publicCode
            ? Results.NotFound()
            : Results.Text(string.Concat(scores.OrderByDescending(e => e.Value.Score)
                .Select((e, i) => $"{e.Key}|{e.Value.Score}|0||{e.Value.Time.ToString(CultureInfo.InvariantCulture)}|{i}\n"))));

        return app;
    }
}
