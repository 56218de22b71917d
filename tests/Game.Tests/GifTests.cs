using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Gif2Textures;
using UnityEngine;
using Xunit;

public class GifTests
{
    // One image of a GIF: its rectangle, delay in 1/100 s, transparent index (-1: none), disposal, interlace,
    // and its colour indices, top row first.
    class GifImage
    {
        public int x;
        public int y;
        public int width;
        public int height;
        public int delay;
        public int transparent;
        public int disposal;
        public bool interlace;
        public byte[] pixels;

        public GifImage(int x, int y, int width, int height, int delay, int transparent, int disposal, bool interlace, byte[] pixels)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
            this.delay = delay;
            this.transparent = transparent;
            this.disposal = disposal;
            this.interlace = interlace;
            this.pixels = pixels;
        }
    }

    // Writes codes of the given size, lowest bit first.
    class CodeWriter
    {
        private List<byte> mBytes = new List<byte>();
        private int mBits;
        private int mCount;

        /// <summary>
        /// Codes are packed lowest bit first. Example: Put(4, 3) then Put(1, 3) leaves bits 001100
        /// (12), count 6, and no byte written yet.
        /// </summary>
        public void Put(int code, int size)
        {
            mBits |= code << mCount;
            mCount += size;
            while (mCount >= 8)
            {
                mBytes.Add((byte)mBits);
                mBits >>= 8;
                mCount -= 8;
            }
        }

        public byte[] Finish()
        {
            // The last byte holds the remaining bits, with the high bits zero.
            if (mCount > 0)
                mBytes.Add((byte)mBits);
            return mBytes.ToArray();
        }
    }

    /// <summary>
    /// GIF stores 16-bit values little endian.
    /// </summary>
    static void AddShort(List<byte> bytes, int value)
    {
        bytes.Add((byte)value);
        bytes.Add((byte)(value >> 8));
    }

    // A GIF89a with a global colour table.
    static byte[] MakeGif(int width, int height, byte[] table, int background, params GifImage[] images)
    {
        List<byte> gif = new List<byte>(Encoding.ASCII.GetBytes("GIF89a"));
        // The table length must be 3 times a power of two. 12 bytes give 4 entries and bits 2; 24
        // bytes give 8 entries and bits 3.
        int bits = (int)Math.Log2(table.Length / 3);
        AddShort(gif, width);
        AddShort(gif, height);
        // 0x80 marks a global table whose size is 2^(low bits + 1); the colour resolution and sort
        // bits stay 0.
        gif.Add((byte)(0x80 | (bits - 1)));
        gif.Add((byte)background);
        // A pixel aspect ratio of 0 means no ratio is given.
        gif.Add(0);
        gif.AddRange(table);
        foreach (GifImage image in images)
        {
            // graphic control extension
            gif.AddRange(new byte[] { 0x21, 0xF9, 4 });
            // Disposal goes in bits 2 to 4, and bit 0 flags a transparent index.
            gif.Add((byte)(image.disposal << 2 | (image.transparent >= 0 ? 1 : 0)));
            AddShort(gif, image.delay);
            // With the flag clear, this byte is written as 0 and ignored.
            gif.Add((byte)Math.Max(image.transparent, 0));
            gif.Add(0);
            // image descriptor and data
            gif.Add(0x2C);
            AddShort(gif, image.x);
            AddShort(gif, image.y);
            AddShort(gif, image.width);
            AddShort(gif, image.height);
            // 0x40 sets interlace; there is no local colour table.
            gif.Add((byte)(image.interlace ? 0x40 : 0));
            // The minimum code size is never below 2, even for two-colour tables.
            int codeSize = Math.Max(2, bits);
            gif.Add((byte)codeSize);
            byte[] lzw = Lzw(codeSize, StoredOrder(image));
            // The data goes out in sub-blocks of at most 255 bytes, each preceded by its length; a
            // zero length ends the image.
            for (int i = 0; i < lzw.Length; i += 255)
            {
                int n = Math.Min(255, lzw.Length - i);
                gif.Add((byte)n);
                gif.AddRange(new ArraySegment<byte>(lzw, i, n));
            }
            gif.Add(0);
        }
        gif.Add(0x3B);
        return gif.ToArray();
    }

    // The rows as stored: an interlaced image every 8th row from 0, every 8th from 4, every 4th from 2, every 2nd from 1.
    static List<byte> StoredOrder(GifImage image)
    {
        // For 8 interlaced rows the stored order is 0, 4, 2, 6, 1, 3, 5, 7.
        int[] starts = image.interlace ? new int[] { 0, 4, 2, 1 } : new int[] { 0 };
        int[] steps = image.interlace ? new int[] { 8, 8, 4, 2 } : new int[] { 1 };
        List<byte> pixels = new List<byte>();
        for (int pass = 0; pass < starts.Length; pass++)
        {
            for (int y = starts[pass]; y < image.height; y += steps[pass])
                pixels.AddRange(new ArraySegment<byte>(image.pixels, y * image.width, image.width));
        }
        return pixels;
    }

    // One literal code per pixel, and a clear code when the table is full.
    static byte[] Lzw(int codeSize, List<byte> pixels)
    {
        CodeWriter writer = new CodeWriter();
        // With codeSize 2: clear is 4, end is 5, the first free code is 6, and codes start 3 bits
        // wide.
        int clear = 1 << codeSize;
        int size = codeSize + 1;
        int next = clear + 2;
        bool first = true;
        writer.Put(clear, size);
        foreach (byte p in pixels)
        {
            writer.Put(p, size);
            // the decoder adds a code for each code after the first
            if (!first)
            {
                next++;
                // The width grows when the next code reaches 2^size, never past 12 bits, in step
                // with the decoder.
                if (next == 1 << size && size < 12)
                    size++;
            }
            first = false;
            // The table is full at 4096; the clear goes out at the current (12-bit) width before
            // the reset.
            if (next == 4096)
            {
                writer.Put(clear, size);
                size = codeSize + 1;
                next = clear + 2;
                first = true;
            }
        }
        // The end code clear + 1 closes the stream.
        writer.Put(clear + 1, size);
        return writer.Finish();
    }

    static byte[] Filled(int n, byte value)
    {
        byte[] a = new byte[n];
        Array.Fill(a, value);
        return a;
    }

    // Red channel of each pixel of the next frame, top row first (the texture holds the bottom row first).
    static byte[] NextRed(GifFrames frames)
    {
        Texture2D t;
        float delay;
        frames.GetNextFrame(out t, out delay);
        Color32[] p = t.GetPixels32();
        byte[] red = new byte[p.Length];
        for (int i = 0; i < p.Length; i++)
            red[i] = p[(t.height - 1 - i / t.width) * t.width + i % t.width].r;
        return red;
    }

    static string Rgb(Color32 c)
    {
        return c.r + "," + c.g + "," + c.b;
    }

    // GifTexture as Unity drives it, every frame kept as its own texture.
    [Fact]
    public void GifTexturePlaysFramesInOrderAtTheirDelaysAndWraps()
    {
        // Palette indices: 0 black, 1 red, 2 green, 3 blue.
        byte[] rgb = { 0, 0, 0, 255, 0, 0, 0, 255, 0, 0, 0, 255 };
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, MakeGif(2, 2, rgb, 0,
            new GifImage(0, 0, 2, 2, 10, -1, 1, false, Filled(4, 1)),
            new GifImage(0, 0, 2, 2, 20, 0, 1, false, new byte[] { 0, 2, 2, 2 }),   // top left transparent: red stays
            new GifImage(0, 0, 2, 2, 30, -1, 1, true, Filled(4, 3))));
        GameObject go = new GameObject("gif");
        Renderer renderer = go.AddComponent<Renderer>();
        GifTexture gif = go.AddComponent<GifTexture>();
        gif.m_GifFileName = path;
        gif.m_FasterButMoreMemoryUsage = true;
        go.SendMessage("Start");
        Time.deltaTime = 0.033f;
        for (int n = 0; n < 40; n++)
        {
            // Delays of 10, 20 and 30 give 0.1, 0.2 and 0.3 s, so a loop lasts 0.6 s and the
            // second frame shows from 0.1 to 0.3.
            double t = n * 0.033 % 0.6;
            Color32[] px = ((Texture2D)renderer.material.mainTexture).GetPixels32();
            Assert.Equal(t < 0.1 ? "255,0,0" : t < 0.3 ? "0,255,0" : "0,0,255", Rgb(px[1]));
            // px[2] is the top-left image pixel, which is transparent in the second frame, so it
            // stays red until 0.3 s.
            Assert.Equal(t < 0.3 ? "255,0,0" : "0,0,255", Rgb(px[2]));
            go.SendMessage("Update");
        }
        File.Delete(path);
    }

    // Decoded one frame at a time into one texture.
    [Fact]
    public void DecoderRules()
    {
        // Entry k is (k, k, k), so the red channel equals the colour index.
        byte[] grey = new byte[24];
        for (int i = 0; i < 24; i++)
            grey[i] = (byte)(i / 3);

        // 6400 literal codes grow the codes to 12 bits, fill the table past 4095, clear it and start again.
        byte[] big = new byte[6400];
        for (int i = 0; i < big.Length; i++)
            big[i] = (byte)(i * 5 % 8);
        GifFrames frames = new GifFrames(MakeGif(80, 80, grey, 0, new GifImage(0, 0, 80, 80, 0, -1, 0, false, big)), false);
        Assert.Equal(big, NextRed(frames));

        byte[] rows = new byte[32];
        for (int i = 0; i < 32; i++)
            rows[i] = (byte)(i / 4);
        frames = new GifFrames(MakeGif(4, 8, grey, 7,
            new GifImage(0, 0, 4, 8, 10, -1, 1, false, Filled(32, 1)),
            new GifImage(0, 0, 4, 8, 10, 0, 1, true, rows),     // interlaced; row 0 transparent
            new GifImage(1, 1, 2, 2, 10, -1, 2, false, Filled(4, 5)),     // then to background (7)
            new GifImage(0, 0, 1, 1, 10, -1, 3, false, Filled(1, 6)),     // then to previous
            new GifImage(3, 7, 1, 1, 10, -1, 0, false, Filled(1, 4))), false);
        // The 2x2 rectangle at (1, 1) in a 4-wide image covers indices 5, 6, 9 and 10.
        int[] square = { 5, 6, 9, 10 };
        byte[] e = (byte[])rows.Clone();
        // Row 0 is transparent in the second frame, so it keeps the first frame's 1s.
        Array.Fill(e, (byte)1, 0, 4);
        Assert.Equal(Filled(32, 1), NextRed(frames));
        Assert.Equal(e, NextRed(frames));
        foreach (int i in square)
            e[i] = 5;
        Assert.Equal(e, NextRed(frames));
        // Disposal 2 of the third frame restores its rectangle to background 7 before the fourth
        // frame draws 6 at index 0.
        foreach (int i in square)
            e[i] = 7;
        e[0] = 6;
        Assert.Equal(e, NextRed(frames));
        // Disposal 3 of the fourth frame restores index 0 to 1; the fifth frame draws 4 at (3, 7),
        // which is index 31.
        e[0] = 1;
        e[31] = 4;
        Assert.Equal(e, NextRed(frames));
        // After the last frame it wraps to the first, which covers the whole image with 1.
        Assert.Equal(Filled(32, 1), NextRed(frames));
    }
}
