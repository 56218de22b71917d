using System;
using System.Collections.Generic;
using UnityEngine;

internal enum DisposalMethod
{
    NONE = 0, // No disposal specified. 
    LEAVE, // Leave image in place.
    BACKGND, // Set area too background color.
    RESTORE, // Restore to previous state.
};

internal class GifFileType
{
    public int SWidth;
    public int SHeight;
    public int SBackGroundColor;
    public byte[] SColorMap;
    public List<GifImageDesc> SavedImages;
}

internal class GifImageDesc
{
    public int Left;
    public int Top;
    public int Width;
    public int Height;
    public bool Interlace;
    public byte[] ColorMap; // Local color table, null: the file's SColorMap.
    public int CodeSize; // LZW minimum code size.
    public byte[] Data; // LZW data, its sub-blocks joined.
    public int Delay; // Graphic control extension: 1/100 s.
    public int Transparent = -1; // Transparent color index, -1: none.
    public DisposalMethod Disposal;
}

internal class Loader
{
    private const int LZ_MAX_CODE = 4095;
    private GifFileType m_pGifFile;
    private bool m_Loaded;
    private int m_NextIndex;
    private Color32[] m_Canvas; // The screen, bottom row first as Unity's textures have it.
    private Color32[] m_Saved; // The screen before an image that restores to previous.

    public int Width { get { return m_pGifFile.SWidth; } }
    public int Height { get { return m_pGifFile.SHeight; } }
    /// <summary>
    /// 0 until a load succeeds, so a failed load reads as empty.
    /// </summary>
    public int FrameCount { get { return m_Loaded ? m_pGifFile.SavedImages.Count : 0; } }

    // Reads a GIF87a/89a file: screen descriptor, global color table, and every image with its
    // descriptor, local color table, LZW data and graphic control extension.
    // A truncated file keeps the images read in full.
    public bool Load(byte[] data)
    {
        m_Loaded = false;
        m_NextIndex = 0;
        m_Canvas = null;
        if (data == null || data.Length < 13 || data[0] != 'G' || data[1] != 'I' || data[2] != 'F')
            return false;
        GifFileType gif = new GifFileType();
        // Little-endian: bytes 0x40, 0x01 give 320.
        gif.SWidth = data[6] | (data[7] << 8);
        gif.SHeight = data[8] | (data[9] << 8);
        gif.SBackGroundColor = data[11];
        gif.SavedImages = new List<GifImageDesc>();
        int pos = 13;
        // A read past the end throws IndexOutOfRangeException, caught below; an image is added
        // only once its data is complete.
        try
        {
            if ((data[10] & 0x80) != 0)
                gif.SColorMap = ReadBytes(data, ref pos, 3 << ((data[10] & 7) + 1));
            GifImageDesc next = new GifImageDesc(); // Takes the graphic control extension before its image.
            while (pos < data.Length && data[pos] != 0x3B)
            {
                // Any byte but an extension (0x21) or image (0x2C) introducer stops reading,
                // keeping the images read so far.
                int block = data[pos++];
                if (block == 0x21)
                {
                    int label = data[pos++];
                    // data[pos] is the sub-block length and the fields follow it; ReadBlocks then
                    // skips the whole block from this same pos.
                    if (label == 0xF9 && data[pos] >= 4)
                    {
                        int flags = data[pos + 1];
                        // Values 4 to 7 have no name and, like NONE and LEAVE, leave the screen as
                        // it is.
                        next.Disposal = (DisposalMethod)((flags >> 2) & 7);
                        next.Delay = data[pos + 2] | (data[pos + 3] << 8);
                        next.Transparent = (flags & 1) != 0 ? data[pos + 4] : -1;
                    }
                    ReadBlocks(data, ref pos); // Application, comment and plain text extensions are skipped.
                }
                else if (block == 0x2C)
                {
                    GifImageDesc image = next;
                    next = new GifImageDesc();
                    image.Left = data[pos] | (data[pos + 1] << 8);
                    image.Top = data[pos + 2] | (data[pos + 3] << 8);
                    image.Width = data[pos + 4] | (data[pos + 5] << 8);
                    image.Height = data[pos + 6] | (data[pos + 7] << 8);
                    int flags = data[pos + 8];
                    pos += 9;
                    image.Interlace = (flags & 0x40) != 0;
                    if ((flags & 0x80) != 0)
                        image.ColorMap = ReadBytes(data, ref pos, 3 << ((flags & 7) + 1));
                    image.CodeSize = data[pos++];
                    image.Data = ReadBlocks(data, ref pos);
                    gif.SavedImages.Add(image);
                }
                else
                    break;
            }
        }
        catch (IndexOutOfRangeException)
        {
        }
        m_pGifFile = gif;
        // A zero-sized screen or a file with no image counts as failed.
        m_Loaded = gif.SWidth > 0 && gif.SHeight > 0 && gif.SavedImages.Count > 0;
        return m_Loaded;
    }

    // Draws the next image on the screen after the previous image's disposal and returns the screen
    // and the image's delay in seconds. After the last image it starts again from the first.
    public Color32[] NextFrame(out float delay)
    {
        delay = 0;
        if (!m_Loaded)
            return null;
        List<GifImageDesc> images = m_pGifFile.SavedImages;
        // The first image starts on a fresh screen, so a loop does not inherit the last frame's
        // pixels.
        if (m_NextIndex == 0 || m_Canvas == null)
        {
            m_NextIndex = 0;
            m_Canvas = new Color32[Width * Height];
            // If the first image has a transparent index, the screen starts fully transparent.
            Fill(0, 0, Width, Height, Background(images[0]));
        }
        else
        {
            GifImageDesc prev = images[m_NextIndex - 1];
            if (prev.Disposal == DisposalMethod.BACKGND)
                Fill(prev.Left, prev.Top, prev.Width, prev.Height, Background(prev));
            else if (prev.Disposal == DisposalMethod.RESTORE && m_Saved != null)
                Array.Copy(m_Saved, m_Canvas, m_Canvas.Length);
        }
        GifImageDesc image = images[m_NextIndex];
        // Saved before drawing, so the next frame can go back to the screen as it was before this
        // image.
        if (image.Disposal == DisposalMethod.RESTORE)
        {
            if (m_Saved == null)
                m_Saved = new Color32[m_Canvas.Length];
            Array.Copy(m_Canvas, m_Saved, m_Canvas.Length);
        }
        Draw(image);
        // Delays under 2/100 s are shown as 1/10 s, as browsers do.
        delay = (image.Delay < 2 ? 10 : image.Delay) / 100f;
        m_NextIndex = (m_NextIndex + 1) % images.Count;
        // The same array every call; it is drawn over by the next call.
        return m_Canvas;
    }

    private void Draw(GifImageDesc image)
    {
        byte[] table = image.ColorMap != null ? image.ColorMap : m_pGifFile.SColorMap;
        // Clipped at the screen's right edge; an image left of it to the right gives 0 or less and
        // draws nothing.
        int width = Math.Min(image.Width, Width - image.Left);
        if (table == null || width <= 0)
            return;
        // Sized for the whole image; indices the data never reaches stay 0.
        byte[] indices = new byte[image.Width * image.Height];
        LZWDecompress(image.CodeSize, image.Data, indices);
        // An interlaced image sends rows 0, 8, 16.., then 4, 12.., then 2, 6.., then 1, 3..
        int[] start = image.Interlace ? new int[] { 0, 4, 2, 1 } : new int[] { 0 };
        int[] step = image.Interlace ? new int[] { 8, 8, 4, 2 } : new int[] { 1 };
        int row = 0;
        for (int pass = 0; pass < start.Length; pass++)
        {
            for (int y = start[pass]; y < image.Height; y += step[pass], row++)
            {
                int screenY = image.Top + y;
                if (screenY < Height)
                    CopyGIF(m_Canvas, (Height - 1 - screenY) * Width + image.Left, indices, row * image.Width, width, image.Transparent, table);
            }
        }
    }

    // The file's background color; transparent when the image has a transparent color or there is no global color table.
    private Color32 Background(GifImageDesc image)
    {
        byte[] map = m_pGifFile.SColorMap;
        int i = m_pGifFile.SBackGroundColor * 3;
        if (image.Transparent >= 0 || map == null || i + 2 >= map.Length)
            return new Color32(0, 0, 0, 0);
        return new Color32(map[i], map[i + 1], map[i + 2], 255);
    }

    private void Fill(int left, int top, int width, int height, Color32 color)
    {
        for (int y = top; y < Math.Min(top + height, Height); y++)
            for (int x = left; x < Math.Min(left + width, Width); x++)
                m_Canvas[(Height - 1 - y) * Width + x] = color;
    }

    private static byte[] ReadBytes(byte[] data, ref int pos, int count)
    {
        // Throws the same exception as a plain array read, so Load's catch covers a short block
        // too.
        if (pos + count > data.Length)
            throw new IndexOutOfRangeException();
        byte[] bytes = new byte[count];
        Array.Copy(data, pos, bytes, 0, count);
        pos += count;
        return bytes;
    }

    // Joins data sub-blocks (a length byte, then that many bytes) up to the empty one.
    private static byte[] ReadBlocks(byte[] data, ref int pos)
    {
        List<byte> bytes = new List<byte>();
        for (int size = data[pos++]; size > 0; size = data[pos++])
            bytes.AddRange(ReadBytes(data, ref pos, size));
        return bytes.ToArray();
    }

    // Writes one row of width color indices as colors, leaving the pixels of the transparent index as they are.
    private void CopyGIF(Color32[] pDst, int offset, byte[] pSrc, int offsetSrc, int width, int transparent, byte[] pColorTable)
    {
        for (int x = 0; x < width; x++)
        {
            int i = pSrc[offsetSrc + x];
            // Indices beyond the color table are skipped like the transparent one.
            if (i == transparent || i * 3 + 2 >= pColorTable.Length)
                continue;
            pDst[offset + x] = new Color32(pColorTable[i * 3], pColorTable[i * 3 + 1], pColorTable[i * 3 + 2], 255);
        }
    }

    // Variable-length LZW as GIF has it: codes read low bit first, starting at codeSize + 1 bits and growing
    // by one bit whenever the table reaches the next power of two, up to 12 bits (LZ_MAX_CODE). A clear code
    // empties the table; the end code, or a full output, stops. A full table stays as it is until a clear code.
    private void LZWDecompress(int codeSize, byte[] input, byte[] output)
    {
        // A code size out of this range leaves the output all zero, which is color index 0.
        if (codeSize < 1 || codeSize > 11)
            return;
        int clear = 1 << codeSize;
        int end = clear + 1;
        int[] prefix = new int[LZ_MAX_CODE + 1];
        byte[] suffix = new byte[LZ_MAX_CODE + 1];
        // Holds a string of up to 4096 bytes plus the extra first byte pushed for an undefined
        // code.
        byte[] stack = new byte[LZ_MAX_CODE + 2];
        for (int i = 0; i < clear; i++)
            suffix[i] = (byte)i;
        int size = codeSize + 1;
        int avail = clear + 2;
        int old = -1;
        byte first = 0;
        int bits = 0;
        int datum = 0;
        int pos = 0;
        int outPos = 0;
        while (outPos < output.Length)
        {
            while (bits < size)
            {
                if (pos >= input.Length)
                    return;
                // Bytes pack low bit first, so a byte's bits land above the bits already held.
                datum |= input[pos++] << bits;
                bits += 8;
            }
            int code = datum & ((1 << size) - 1);
            datum >>= size;
            bits -= size;
            if (code == clear)
            {
                size = codeSize + 1;
                avail = clear + 2;
                old = -1;
                continue;
            }
            if (code == end)
                return;
            if (old == -1)
            {
                // After a clear code the first code must be a root code, since no table entries
                // exist yet.
                if (code > clear)
                    return;
                output[outPos++] = suffix[code];
                old = code;
                first = suffix[code];
                continue;
            }
            int inCode = code;
            int top = 0;
            // Code equal to avail is the one not yet defined (KwKwK): its string is the previous
            // string plus that string's own first byte.
            if (code >= avail)
            {
                if (code > avail)
                    return;
                stack[top++] = first; // The code being defined: the previous string and its first byte.
                code = old;
            }
            // Walks the prefix chain back to a root code below clear, pushing bytes last first;
            // popping below restores their order.
            while (code > clear)
            {
                stack[top++] = suffix[code];
                code = prefix[code];
            }
            first = suffix[code];
            stack[top++] = first;
            if (avail <= LZ_MAX_CODE)
            {
                prefix[avail] = old;
                suffix[avail] = first;
                avail++;
                // Code width grows when the table fills its range: with codeSize 8, codes are 9
                // bits until avail reaches 512, then 10.
                if (avail == (1 << size) && size < 12)
                    size++;
            }
            while (top > 0 && outPos < output.Length)
                output[outPos++] = stack[--top];
            // old must be the code as read; in the case above code was replaced by old while
            // walking.
            old = inCode;
        }
    }
}
