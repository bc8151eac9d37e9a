/// <summary>
/// Tile information, broken down to just bit flags.
/// </summary>
[System.Flags]
public enum tk2dTileFlags {
	/// <summary>
	/// The flags use bits 24 to 26, so they combine: FlipX | Rot90 = 0x05000000.
	/// </summary>
	FlipX	= 0x01000000,
	FlipY	= 0x02000000,
	Rot90	= 0x04000000,
	None	= 0x00000000,
}
