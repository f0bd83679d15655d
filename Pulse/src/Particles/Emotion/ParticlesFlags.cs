/*
 * Bit flags naming particle-system properties, stored as long, where composite masks are ORs of
 * single bits.
 */
using System;

namespace Pulse.Particles.Emotion;

[Flags]
public enum ParticlesFlags : long
{
	None = 0L,
	BirthLayer = 1L,
	DeathLayer = 2L,
	EmitParticleCount = 4L,
	Direction = 8L,
	Angle = 16L,
	Speed = 32L,
	Acceleration = 64L,
	Gravity = 128L,
	Magnetic = 256L,
	Viscosity = 512L,
	LeftEdge = 1024L,
	RightEdge = 2048L,
	TopEdge = 4096L,
	BottomEdge = 8192L,
	/// <summary>
	/// 15360 is 1024 + 2048 + 4096 + 8192, every edge bit.
	/// </summary>
	AllEdge = 15360L,
	Environment = 16256L,
	ColorR = 16384L,
	ColorG = 32768L,
	ColorB = 65536L,
	ColorA = 131072L,
	Color = 245760L,
	Rotate = 262144L,
	RotateByDirection = 524288L,
	SizeX = 1048576L,
	SizeY = 2097152L,
	Size = 3145728L,
	Frame = 4194304L,
	ParticleProperties = 7585912L,
	ParticleStructAffectFlagsMask = 7848008L,
	RenderAffectFlagsMask = 8372296L,
	ColorMask = 8388608L,
	EmitParameters = 8388615L,
	All = 15990783L,
	SystemAffectFlagsMask = 16252927L,
	/// <summary>
	/// -1 has every bit set, so it includes every flag above.
	/// </summary>
	Default = -1L
}
