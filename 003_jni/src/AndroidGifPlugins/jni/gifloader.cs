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

internal class Loader
{
    private const int LZ_MAX_CODE = 4095;
    private GifFileType m_pGifFile;
    private bool m_Loaded;
    private int m_NextIndex;

    private void CopyGIF(Color32[] pDst, int offset, byte[] pSrc, int offestSrc, int width, int transparent, byte[] pColorTable)
    {
    }

    private void LZWDecompress(int codeSize, byte[] input, byte[] output)
    {
    }
}
