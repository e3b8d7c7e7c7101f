using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays typed commands through the start's own world, in a data folder of its own.
public abstract class World
{
    protected World() => Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;

    protected static string Play(string commands)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Run(new StringReader(commands));
        return output.ToString();
    }

    protected static string TextOf(string name) => Program.Named(name).GetComponent<UnityEngine.UI.Text>().text;
}
