/*
 * Holds two float constants, Up at 50 and Down at 230, which differ by 180.
 */
namespace ZenriLia
{
	#region Using directives


	#endregion

    internal struct Angle
	{
        public const float Up = 50;
        public const float Down = 230;
	}
}
