/*
 * Binary tree node holding a flag, a 16-bit value and left and right children, plus two static
 * lookups that map an int key to a fixed int result through branches on the key.
 */
#nullable disable
internal sealed class TreeNode
{
  internal bool IsMarked;
  internal ushort Value;
  internal TreeNode Left;
  internal TreeNode Right;

  /// <summary>
  /// Subtracts a fixed offset from the key and switches on the difference; only the listed
  /// differences get their own result, and every other key, including one giving a negative
  /// difference, gets the default.
  /// </summary>
  internal static int SelectConstant(int value)
  {
    int num = value;
    switch (num - (-379390763 - -379390821))
    {
      case 0:
        return -(389051962 - 389051960 << 2);
      case 1:
        return ~(-(1179070317 + 706249907) >> 3 ^ -235665139);
      case 2:
        return -(-636422293 + 318500824) - 317921476;
      case 3:
        return -130182570 ^ -379277983 ^ -291061580;
      case 6:
        return ~-1119462412 - 631898149 + -487564263;
      case 7:
        return -(173088152 ^ 173088164) << 1;
      case 8:
        return -25774730 - -673260346 ^ -647485643;
      case 10:
        return ~(129643248 << 1) + 259286373;
      case 13:
        return -(-507737140 - -507737268);
      case 14:
        return -~((~-184562468 ^ -184562471) << 1);
      case 15:
        return -132748705 - -132748642 << 1;
      case 16:
        return -(-(-1149100781) + -650259178 - 498841095) >> 2;
      case 18:
        return -(-~(2 << 1));
      default:
        return ~((-618273992 ^ -618273992) << 5);
    }
  }

  /// <summary>
  /// Splits keys at a fixed threshold: keys at or below it are tested against one exact value, then
  /// a switch on an offset difference; keys above it are tested against three exact values; any key
  /// none of these match reaches the shared final return.
  /// </summary>
  internal static int SelectFallback(int value)
  {
    int num = value;
    if (num <= ~(~-224733050 ^ 243368054) + 65316739)
    {
      if (num == ~-105)
        return ~167 >> 3;
      switch (num - ((~102776367 >> 2) + 712145715 ^ 686451658))
      {
        case 0:
          return -~-31;
        case 1:
          return ~485284890 ^ 485284898;
        case 3:
          return ~(-(-111669273) + -111669251);
        case 4:
          return ~594384601 - -594384584;
        case 6:
          return 294649365 << 1 ^ -589298708;
      }
    }
    else if (num == unchecked (-(-558598424) - 558590423) >> 6)
      return -392334356 + -318938219 - -702932199 + 8339288 >> 6;
    else if (num == ~(~-26922124 + -26922257))
      return -~(705054947 + -705087075 >> 7);
    else if (num == (711940871 - 64558249 ^ 620394093) + -40644523)
      return -1024 << 2 >> 4;
    return ~-(-(-401810705 - -24684568) + -377126137);
  }
}
