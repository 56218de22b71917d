using System;
using System.Collections.Generic;
using System.IO;
using Gif2Textures;
using UnityEngine;
using Xunit;

public class GifTests
{
    // One image: rectangle, delay in 1/100 s, transparent index (-1: none), disposal, interlace, indices top row first.
    record Img(int X, int Y, int W, int H, int Delay, int Transp, int Disposal, bool Interlace, byte[] Px);

    // A GIF89a with a global color table; its LZW sends one literal code per pixel and a clear code when the table is full.
    static byte[] Gif(int w, int h, byte[] table, int bg, params Img[] imgs)
    {
        var o = new List<byte>("GIF89a"u8.ToArray());
        void U16(int v) { o.Add((byte)v); o.Add((byte)(v >> 8)); }
        int bits = (int)Math.Log2(table.Length / 3);
        U16(w); U16(h); o.Add((byte)(0x80 | (bits - 1))); o.Add((byte)bg); o.Add(0); o.AddRange(table);
        foreach (var f in imgs)
        {
            o.AddRange(new byte[] { 0x21, 0xF9, 4, (byte)(f.Disposal << 2 | (f.Transp >= 0 ? 1 : 0)) });
            U16(f.Delay); o.Add((byte)Math.Max(f.Transp, 0)); o.Add(0);
            o.Add(0x2C); U16(f.X); U16(f.Y); U16(f.W); U16(f.H); o.Add((byte)(f.Interlace ? 0x40 : 0));
            var rows = new List<int>();
            foreach (var (start, step) in f.Interlace ? new[] { (0, 8), (4, 8), (2, 4), (1, 2) } : new[] { (0, 1) })
                for (int y = start; y < f.H; y += step) rows.Add(y);
            var px = new List<byte>();
            foreach (int y in rows) px.AddRange(f.Px.AsSpan(y * f.W, f.W).ToArray());
            int cs = Math.Max(2, bits);
            o.Add((byte)cs);
            byte[] lzw = Lzw(cs, px);
            for (int i = 0; i < lzw.Length; i += 255)
            {
                int n = Math.Min(255, lzw.Length - i);
                o.Add((byte)n); o.AddRange(lzw.AsSpan(i, n).ToArray());
            }
            o.Add(0);
        }
        o.Add(0x3B);
        return o.ToArray();
    }

    static byte[] Lzw(int cs, List<byte> px)
    {
        var o = new List<byte>();
        int acc = 0, nbits = 0, clear = 1 << cs, size = cs + 1, avail = clear + 2;
        bool first = true;
        void Put(int c) { acc |= c << nbits; nbits += size; for (; nbits >= 8; nbits -= 8, acc >>= 8) o.Add((byte)acc); }
        Put(clear);
        foreach (byte p in px)
        {
            Put(p);
            if (!first && ++avail == 1 << size && size < 12) size++; // the decoder adds a code for each code after the first
            first = false;
            if (avail == 4096) { Put(clear); size = cs + 1; avail = clear + 2; first = true; }
        }
        Put(clear + 1);
        if (nbits > 0) o.Add((byte)acc);
        return o.ToArray();
    }

    // Red channel of each pixel, top row first (the texture holds the bottom row first).
    static byte[] Red(Texture2D t)
    {
        Color32[] p = t.GetPixels32();
        var r = new byte[p.Length];
        for (int i = 0; i < p.Length; i++) r[i] = p[(t.height - 1 - i / t.width) * t.width + i % t.width].r;
        return r;
    }

    static byte[] Fill(int n, byte v) { var a = new byte[n]; Array.Fill(a, v); return a; }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void GifTexturePlaysFramesInOrderAtTheirDelaysAndWraps(bool cache)
    {
        byte[] rgb = { 0, 0, 0, 255, 0, 0, 0, 255, 0, 0, 0, 255 };
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, Gif(2, 2, rgb, 0,
            new Img(0, 0, 2, 2, 10, -1, 1, false, Fill(4, 1)),
            new Img(0, 0, 2, 2, 20, 0, 1, false, new byte[] { 0, 2, 2, 2 }), // top left transparent: red stays
            new Img(0, 0, 2, 2, 30, -1, 1, true, Fill(4, 3))));
        var go = new GameObject("gif");
        var renderer = go.AddComponent<Renderer>();
        var gif = go.AddComponent<GifTexture>();
        gif.m_GifFileName = path;
        gif.m_FasterButMoreMemoryUsage = cache;
        go.SendMessage("Start");
        Time.deltaTime = 0.033f;
        for (int n = 0; n < 40; n++, go.SendMessage("Update"))
        {
            double t = n * 0.033 % 0.6;
            Color32[] px = ((Texture2D)renderer.material.mainTexture).GetPixels32();
            Assert.Equal(t < 0.1 ? "255,0,0" : t < 0.3 ? "0,255,0" : "0,0,255", $"{px[1].r},{px[1].g},{px[1].b}");
            Assert.Equal(t < 0.3 ? "255,0,0" : "0,0,255", $"{px[2].r},{px[2].g},{px[2].b}");
        }
        File.Delete(path);
    }

    [Fact]
    public void DecoderRules()
    {
        byte[] grey = new byte[24];
        for (int i = 0; i < 24; i++) grey[i] = (byte)(i / 3);
        foreach (bool cache in new[] { true, false })
        {
            // 6400 literal codes grow the codes to 12 bits, fill the table past 4095, clear it and start again.
            var big = new byte[6400];
            for (int i = 0; i < big.Length; i++) big[i] = (byte)(i * 5 % 8);
            var frames = new GifFrames(Gif(80, 80, grey, 0, new Img(0, 0, 80, 80, 0, -1, 0, false, big)), cache);
            Assert.True(frames.GetNextFrame(out Texture2D tex, out float delay));
            Assert.Equal(big, Red(tex));

            byte[] rows = new byte[32];
            for (int i = 0; i < 32; i++) rows[i] = (byte)(i / 4);
            frames = new GifFrames(Gif(4, 8, grey, 7,
                new Img(0, 0, 4, 8, 10, -1, 1, false, Fill(32, 1)),
                new Img(0, 0, 4, 8, 10, 0, 1, true, rows), // interlaced; row 0 transparent
                new Img(1, 1, 2, 2, 10, -1, 2, false, Fill(4, 5)), // then to background (7)
                new Img(0, 0, 1, 1, 10, -1, 3, false, Fill(1, 6)), // then to previous
                new Img(3, 7, 1, 1, 10, -1, 0, false, Fill(1, 4))), cache);
            byte[] e = (byte[])rows.Clone();
            Array.Fill(e, (byte)1, 0, 4);
            byte[] Next() { frames.GetNextFrame(out Texture2D t, out float d); return Red(t); }
            Assert.Equal(Fill(32, 1), Next());
            Assert.Equal(e, Next());
            e[5] = e[6] = e[9] = e[10] = 5;
            Assert.Equal(e, Next());
            e[5] = e[6] = e[9] = e[10] = 7; e[0] = 6;
            Assert.Equal(e, Next());
            e[0] = 1; e[31] = 4;
            Assert.Equal(e, Next());
            Assert.Equal(Fill(32, 1), Next());
        }
    }
}
