//! \file       _Info.cs
//! \brief      all information for button

using UnityEngine;

/// <summary>
/// Plain public data with no logic. Short fields hold -32768 to 32767 and byte fields hold 0 to
/// 255, so wider values need clamping before an explicit cast, or they wrap.
/// </summary>
public class _Info
{
    public short OnOff;
    public short VRam;
    public short PosX;
    public short PosY;
    public byte  Transparence;
    public byte  Locked;
    public byte  FlipX;
    public byte  FlipY;
    public short ZoomX;
    public short ZoomY;
    public short Colorised;
    public byte  ActiveZoomX;
    public byte  ActiveZoomY;
    public short Rotation;
    public short DetectionX1;
    public short DetectionY1;
    public short DetectionX2;
    public short DetectionY2;
    public byte  DetectionType;
    public byte  Son;
    public byte  SonVolume;
    public byte  SonBalance;
}
