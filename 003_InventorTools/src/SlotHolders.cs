/// <summary>
/// Twenty sealed classes each declare one static field of their own type named Instance; nothing
/// here assigns it, so each stays null until other code sets it.
/// </summary>
internal sealed class SlotHolder01
{
	/// <summary>
	/// Declared public, but because the class is internal, this field is reachable only within its
	/// assembly, like the internal ones.
	/// </summary>
	public static SlotHolder01 Instance;
}
internal sealed class SlotHolder02
{
	public static SlotHolder02 Instance;
}
internal sealed class SlotHolder03
{
	internal static SlotHolder03 Instance;
}
internal sealed class SlotHolder04
{
	internal static SlotHolder04 Instance;
}
internal sealed class SlotHolder05
{
	internal static SlotHolder05 Instance;
}
internal sealed class SlotHolder06
{
	internal static SlotHolder06 Instance;
}
internal sealed class SlotHolder07
{
	public static SlotHolder07 Instance;
}
internal sealed class SlotHolder08
{
	internal static SlotHolder08 Instance;
}
internal sealed class SlotHolder09
{
	public static SlotHolder09 Instance;
}
internal sealed class SlotHolder10
{
	public static SlotHolder10 Instance;
}
internal sealed class SlotHolder11
{
	public static SlotHolder11 Instance;
}
internal sealed class SlotHolder12
{
	public static SlotHolder12 Instance;
}
internal sealed class SlotHolder13
{
	public static SlotHolder13 Instance;
}
internal sealed class SlotHolder14
{
	public static SlotHolder14 Instance;
}
internal sealed class SlotHolder15
{
	internal static SlotHolder15 Instance;
}
internal sealed class SlotHolder16
{
	internal static SlotHolder16 Instance;
}
internal sealed class SlotHolder17
{
	public static SlotHolder17 Instance;
}
internal sealed class SlotHolder18
{
	public static SlotHolder18 Instance;
}
internal sealed class SlotHolder19
{
	internal static SlotHolder19 Instance;
}
internal sealed class SlotHolder20
{
	internal static SlotHolder20 Instance;
}
