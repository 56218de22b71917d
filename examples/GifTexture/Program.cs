// Plays Unity's part for GifTexture, and no more: makes the game object with a renderer, adds GifTexture,
// gives it the GIF's file name, calls Start, then calls Update frame after frame with the time advancing,
// and prints which frame the material shows and a few of its pixels.
// Usage: dotnet run --project examples/GifTexture -- FILE.gif [--cache] [SECONDS] [STEP]
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: GifTexture FILE.gif [--cache] [SECONDS] [STEP]");
            return 2;
        }
        bool cache = Array.IndexOf(args, "--cache") >= 0;
        string[] numbers = Array.FindAll(args, a => a != args[0] && a != "--cache");
        float seconds = numbers.Length > 0 ? float.Parse(numbers[0], CultureInfo.InvariantCulture) : 2f;
        float step = numbers.Length > 1 ? float.Parse(numbers[1], CultureInfo.InvariantCulture) : 0.02f;

        GameObject go = new GameObject("gif");
        Renderer renderer = go.AddComponent<Renderer>();
        GifTexture gif = go.AddComponent<GifTexture>();
        gif.m_GifFileName = args[0];
        gif.m_FasterButMoreMemoryUsage = cache;
        go.SendMessage("Start");

        Time.deltaTime = step;
        string shown = null;
        for (int n = 0; n * step <= seconds + step / 2; n++)
        {
            if (n > 0)
                go.SendMessage("Update");
            Texture2D tex = renderer.material.mainTexture as Texture2D;
            if (tex == null)
                return 1;
            if (tex.name == shown)
                continue;
            shown = tex.name;
            // Pixels are stored bottom row first, as in Unity.
            Color32[] px = tex.GetPixels32();
            int w = tex.width, h = tex.height;
            Console.WriteLine("t={0:0.00}s {1} ({2}x{3}) top-left {4} top-right {5} centre {6} bottom-left {7}",
                n * step, tex.name, w, h, px[(h - 1) * w], px[h * w - 1], px[(h / 2) * w + w / 2], px[0]);
        }
        return 0;
    }
}
