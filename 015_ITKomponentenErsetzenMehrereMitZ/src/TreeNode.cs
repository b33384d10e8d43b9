/// <summary>
/// Binary tree node exposing Left and Right children, a Visited flag and a 16-bit Priority as
/// internal fields that the constructor leaves at defaults. LookupValue subtracts 54 from its
/// argument and returns a fixed integer from a constant expression for each of thirteen offsets
/// between 0 and 18, and a single default result for every other argument. The unchecked wrappers
/// let overflowing constant arithmetic compile.
/// </summary>
internal sealed class TreeNode
{
	internal bool Visited;

	internal ushort Priority;

	internal TreeNode Left;

	internal TreeNode Right;

	public TreeNode()
	{
	}

	internal static int LookupValue(int value)
	{
		switch (value - 54)
		{
		case 3:
			return unchecked(((-379997430 + -305201381 - -574910503 ^ -391669791) << 1) + -596994927);
		case 0:
			return unchecked(-~(-768790138 ^ 182343369) + 655136912);
		case 7:
			return unchecked(-~(~-160597753 ^ -160597736));
		case 15:
			return -121145429 ^ 121145436;
		case 17:
			return unchecked(-(-(-(318792103) ^ 318792153) >> 4));
		case 18:
			return unchecked(~-1050500954 + -648443713 - 402057272) >> 5;
		case 12:
			return (-233379029 ^ 233379051) >> 2;
		case 6:
			return unchecked((-(488834640) >> 4) + -222244557) ^ 252796746;
		case 14:
			return unchecked(-(-354657803 + 354657808));
		case 13:
			return unchecked(-(426294481 + -271257947 ^ 155036428));
		case 11:
			return unchecked(-526271750 + 526271622);
		case 16:
			return unchecked((~432492649 << 1 >> 1) + 432492525);
		case 5:
			return unchecked(-246611805 - 122408503 + 369020301);
		default:
			return ~-77205455 ^ -77205455;
		}
	}
}
