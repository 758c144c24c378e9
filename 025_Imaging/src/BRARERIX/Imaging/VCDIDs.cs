/*
 * Keeps, as brace-wrapped text, the same values that `VCDGUIDs` holds as `Guid` objects, name for
 * name. The text form suits the `string` overloads in `VCDSimpleModule`. Those overloads reject
 * null with `ArgumentNullException` and parse the text with `new Guid(string)`, which throws on
 * malformed input. They then hand off to the `Guid` overloads, so a string id is remapped exactly
 * as its `Guid` twin would be.
 */
namespace BRARERIX.Imaging;

public static class VCDIDs
{
  /// <summary>
  /// The interface ids are not taken by any `string` overload shown. Those overloads take only an
  /// item or element id and always choose the interface themselves.
  /// </summary>
  public static string VCDInterface_Range = "{99B44940-BFE1-4083-ADA1-BE703F4B8E03}";
  public static string VCDInterface_Switch = "{99B44940-BFE1-4083-ADA1-BE703F4B8E04}";
  public static string VCDInterface_Button = "{99B44940-BFE1-4083-ADA1-BE703F4B8E05}";
  public static string VCDInterface_MapStrings = "{99B44940-BFE1-4083-ADA1-BE703F4B8E06}";
  public static string VCDInterface_AbsoluteValue = "{99B44940-BFE1-4083-ADA1-BE703F4B8E08}";
  /// <summary>
  /// Element strings for value, auto and one-push. Passed as an `ItemId`, they are parsed and
  /// treated as an item id, with each helper's default element.
  /// </summary>
  public static string VCDElement_Value = "{B57D3000-0AC6-4819-A609-272A33140ACA}";
  public static string VCDElement_Auto = "{B57D3001-0AC6-4819-A609-272A33140ACA}";
  public static string VCDElement_OnePush = "{B57D3002-0AC6-4819-A609-272A33140ACA}";
  public static string VCDID_Brightness = "{284C0E06-010B-45BF-8291-09D90A459B28}";
  public static string VCDID_Contrast = "{284C0E07-010B-45BF-8291-09D90A459B28}";
  public static string VCDID_Hue = "{284C0E08-010B-45BF-8291-09D90A459B28}";
  public static string VCDID_Saturation = "{284C0E09-010B-45BF-8291-09D90A459B28}";
  public static string VCDID_Sharpness = "{284C0E0A-010B-45BF-8291-09D90A459B28}";
  public static string VCDID_Gamma = "{284C0E0B-010B-45BF-8291-09D90A459B28}";
  public static string VCDID_ColorEnable = "{284C0E0C-010B-45BF-8291-09D90A459B28}";
  /// <summary>
  /// Passing the white balance item string directly finds the plain white balance value, auto
  /// switch or button. The blue and red element strings below reach the same item through
  /// remapping.
  /// </summary>
  public static string VCDID_WhiteBalance = "{284C0E0D-010B-45BF-8291-09D90A459B28}";
  public static string VCDID_BacklightCompensation = "{284C0E0E-010B-45BF-8291-09D90A459B28}";
  public static string VCDID_Gain = "{284C0E0F-010B-45BF-8291-09D90A459B28}";
  public static string VCDID_Pan = "{90D5702A-E43B-4366-AAEB-7A7A10B448B4}";
  public static string VCDID_Tilt = "{90D5702B-E43B-4366-AAEB-7A7A10B448B4}";
  public static string VCDID_Roll = "{90D5702C-E43B-4366-AAEB-7A7A10B448B4}";
  public static string VCDID_Zoom = "{90D5702D-E43B-4366-AAEB-7A7A10B448B4}";
  public static string VCDID_Exposure = "{90D5702E-E43B-4366-AAEB-7A7A10B448B4}";
  public static string VCDID_Iris = "{90D5702F-E43B-4366-AAEB-7A7A10B448B4}";
  public static string VCDID_Focus = "{90D57030-E43B-4366-AAEB-7A7A10B448B4}";
  public static string VCDID_TriggerMode = "{90D57031-E43B-4366-AAEB-7A7A10B448B4}";
  public static string VCDID_VCRCompatibilityMode = "{90D57032-E43B-4366-AAEB-7A7A10B448B4}";
  public static string VCDID_SignalDetected = "{90D57033-E43B-4366-AAEB-7A7A10B448B4}";
  public static string VCDID_TestPattern = "{F7EAA79E-90FA-4969-B05F-9BDAF1A4328F}";
  public static string VCDID_MultiSlope = "{630B1F3E-4A0A-4963-89B1-86BA8FDA2990}";
  /// <summary>
  /// Slope/reset pairs for indices 0 to 7. The helpers have no special case for them.
  /// </summary>
  public static string VCDElement_MultiSlope_SlopeValue0 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3090}";
  public static string VCDElement_MultiSlope_ResetValue0 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3091}";
  public static string VCDElement_MultiSlope_SlopeValue1 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3190}";
  public static string VCDElement_MultiSlope_ResetValue1 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3191}";
  public static string VCDElement_MultiSlope_SlopeValue2 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3290}";
  public static string VCDElement_MultiSlope_ResetValue2 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3291}";
  public static string VCDElement_MultiSlope_SlopeValue3 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3390}";
  public static string VCDElement_MultiSlope_ResetValue3 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3391}";
  public static string VCDElement_MultiSlope_SlopeValue4 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3490}";
  public static string VCDElement_MultiSlope_ResetValue4 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3491}";
  public static string VCDElement_MultiSlope_SlopeValue5 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3590}";
  public static string VCDElement_MultiSlope_ResetValue5 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3591}";
  public static string VCDElement_MultiSlope_SlopeValue6 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3690}";
  public static string VCDElement_MultiSlope_ResetValue6 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3691}";
  public static string VCDElement_MultiSlope_SlopeValue7 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3790}";
  public static string VCDElement_MultiSlope_ResetValue7 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3791}";
  /// <summary>
  /// Passing this string to `fetchCheckedRangeItf` gives the blue range under the white balance
  /// item. Passing it to the auto or one-push helper gives the shared white balance switch or
  /// button, and red does the same.
  /// </summary>
  public static string VCDElement_WhiteBalanceBlue = "{6519038A-1AD8-4E91-9021-66D64090CC85}";
  public static string VCDElement_WhiteBalanceRed = "{6519038B-1AD8-4E91-9021-66D64090CC85}";
  public static string VCDElement_AutoReference = "{6519038C-1AD8-4E91-9021-66D64090CC85}";
  public static string VCDElement_TriggerPolarity = "{6519038D-1AD8-4E91-9021-66D64090CC85}";
  public static string VCDElement_TriggerMode = "{6519038E-1AD8-4E91-9021-66D64090CC85}";
  public static string VCDElement_AutoMaxValue = "{6519038F-1AD8-4E91-9021-66D64090CC85}";
  public static string VCDElement_AutoMaxValueAuto = "{65190390-1AD8-4E91-9021-66D64090CC85}";
  public static string VCDElement_ResetValue = "{B57D3003-0AC6-4819-A609-272A33140ACA}";
  /// <summary>
  /// GPIO item string. Its elements below are split between range lookups (in, out) and one-push
  /// lookups (write, read).
  /// </summary>
  public static string VCDID_GPIO = "{86D89D69-9880-4618-9BF6-DED5E8383449}";
  public static string VCDElement_GPIOIn = "{7D006621-761D-4B88-9C5F-8B906857A500}";
  public static string VCDElement_GPIOOut = "{7D006621-761D-4B88-9C5F-8B906857A501}";
  public static string VCDElement_GPIOWrite = "{7D006621-761D-4B88-9C5F-8B906857A502}";
  public static string VCDElement_GPIORead = "{7D006621-761D-4B88-9C5F-8B906857A503}";
  /// <summary>
  /// Strobe item string. In an auto lookup it selects the value element, not the auto element.
  /// </summary>
  public static string VCDID_Strobe = "{DC320EDE-DF2E-4A90-B926-71417C71C57C}";
  /// <summary>
  /// Polarity and mode resolve as switches under the strobe item; duration and delay resolve as
  /// ranges.
  /// </summary>
  public static string VCDElement_StrobePolarity = "{B41DB628-0975-43F8-A9D9-7E0380580ACA}";
  public static string VCDElement_StrobeDuration = "{B41DB628-0975-43F8-A9D9-7E0380580ACB}";
  public static string VCDElement_StrobeDelay = "{B41DB628-0975-43F8-A9D9-7E0380580ACC}";
  public static string VCDElement_StrobeMode = "{B41DB628-0975-43F8-A9D9-7E0380580ACD}";
  /// <summary>
  /// This value and the next contain lowercase hex. Comparing them as text against an uppercase
  /// form would fail, while the parsed `Guid` values compare equal regardless of case, so compare
  /// after parsing.
  /// </summary>
  public static string VCDID_ColorEnhancement = "{3A3A8F77-6440-46cc-940A-8752B02E6C29}";
  public static string VCDElement_WhiteBalanceGreen = "{8407E480-175A-498c-8171-08BD987CC1AC}";
}
