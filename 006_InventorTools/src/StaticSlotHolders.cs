/// <summary>
/// Fifteen sealed classes, StaticSlotHolder06 through StaticSlotHolder20, each declaring only a
/// static Instance field typed as its own class. They declare no constructor, method or other
/// state, and each field starts as null until something assigns it, so any link between them lies
/// outside these classes.
/// </summary>
internal sealed class StaticSlotHolder06
{
	internal static StaticSlotHolder06 Instance;
}

internal sealed class StaticSlotHolder07
{
	internal static StaticSlotHolder07 Instance;
}

internal sealed class StaticSlotHolder08
{
	internal static StaticSlotHolder08 Instance;
}

internal sealed class StaticSlotHolder09
{
	internal static StaticSlotHolder09 Instance;
}

internal sealed class StaticSlotHolder10
{
	internal static StaticSlotHolder10 Instance;
}

internal sealed class StaticSlotHolder11
{
	internal static StaticSlotHolder11 Instance;
}

internal sealed class StaticSlotHolder12
{
	internal static StaticSlotHolder12 Instance;
}

internal sealed class StaticSlotHolder13
{
	internal static StaticSlotHolder13 Instance;
}

internal sealed class StaticSlotHolder14
{
	internal static StaticSlotHolder14 Instance;
}

internal sealed class StaticSlotHolder15
{
	internal static StaticSlotHolder15 Instance;
}

internal sealed class StaticSlotHolder16
{
	internal static StaticSlotHolder16 Instance;
}

internal sealed class StaticSlotHolder17
{
	internal static StaticSlotHolder17 Instance;
}

internal sealed class StaticSlotHolder18
{
	internal static StaticSlotHolder18 Instance;
}

internal sealed class StaticSlotHolder19
{
	internal static StaticSlotHolder19 Instance;
}

/// <summary>
/// As with the others, Instance here is reached through the type name rather than through an
/// object.
/// </summary>
internal sealed class StaticSlotHolder20
{
	internal static StaticSlotHolder20 Instance;
}
