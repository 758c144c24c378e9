/*
 * Holds the parsed `Guid` identifiers that `VCDSimpleModule` uses to find camera properties in a
 * `VCDPropertyItems` collection. Each lookup there passes three of these values to `Find`: an item
 * id, an element id and an interface id. The interface id decides the result type: range, switch
 * or button. Some element ids given to a helper are not item ids at all. The helper swaps them for
 * their parent item id and moves them into the element slot.
 */
using System;
namespace BRARERIX.Imaging;

public static class VCDGUIDs
{
  /// <summary>
  /// Passed as the interface argument by `fetchCheckedRangeItf`, whose result is cast to
  /// `VCDRangeProperty`. An item of another type casts to null, so the helper throws
  /// `ArgumentException` as if nothing were found.
  /// </summary>
  public static Guid VCDInterface_Range = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E03}");
  /// <summary>
  /// The interface that `fetchCheckedAutoItf` asks for, with the result cast to
  /// `VCDSwitchProperty`.
  /// </summary>
  public static Guid VCDInterface_Switch = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E04}");
  /// <summary>
  /// The interface that `fetchCheckedOnePushItf` asks for, with the result cast to
  /// `VCDButtonProperty`.
  /// </summary>
  public static Guid VCDInterface_Button = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E05}");
  public static Guid VCDInterface_MapStrings = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E06}");
  public static Guid VCDInterface_AbsoluteValue = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E08}");
  /// <summary>
  /// The default element in range lookups. Auto lookups also use it when they are given
  /// `VCDID_Strobe` itself, so that case finds the strobe's value switch, not an auto switch.
  /// </summary>
  public static Guid VCDElement_Value = new Guid("{B57D3000-0AC6-4819-A609-272A33140ACA}");
  /// <summary>
  /// The default element in auto lookups. White balance blue and red keep it, so both resolve to
  /// the one white balance auto switch.
  /// </summary>
  public static Guid VCDElement_Auto = new Guid("{B57D3001-0AC6-4819-A609-272A33140ACA}");
  /// <summary>
  /// The default element in one-push lookups. White balance blue and red keep it as well, so both
  /// give the same button.
  /// </summary>
  public static Guid VCDElement_OnePush = new Guid("{B57D3002-0AC6-4819-A609-272A33140ACA}");
  public static Guid VCDID_Brightness = new Guid("{284C0E06-010B-45BF-8291-09D90A459B28}");
  public static Guid VCDID_Contrast = new Guid("{284C0E07-010B-45BF-8291-09D90A459B28}");
  public static Guid VCDID_Hue = new Guid("{284C0E08-010B-45BF-8291-09D90A459B28}");
  public static Guid VCDID_Saturation = new Guid("{284C0E09-010B-45BF-8291-09D90A459B28}");
  public static Guid VCDID_Sharpness = new Guid("{284C0E0A-010B-45BF-8291-09D90A459B28}");
  public static Guid VCDID_Gamma = new Guid("{284C0E0B-010B-45BF-8291-09D90A459B28}");
  public static Guid VCDID_ColorEnable = new Guid("{284C0E0C-010B-45BF-8291-09D90A459B28}");
  /// <summary>
  /// The item that white balance blue and red are redirected to. Example: a range lookup of
  /// `VCDElement_WhiteBalanceRed` searches item `VCDID_WhiteBalance` with element
  /// `VCDElement_WhiteBalanceRed`.
  /// </summary>
  public static Guid VCDID_WhiteBalance = new Guid("{284C0E0D-010B-45BF-8291-09D90A459B28}");
  public static Guid VCDID_BacklightCompensation = new Guid("{284C0E0E-010B-45BF-8291-09D90A459B28}");
  public static Guid VCDID_Gain = new Guid("{284C0E0F-010B-45BF-8291-09D90A459B28}");
  public static Guid VCDID_Pan = new Guid("{90D5702A-E43B-4366-AAEB-7A7A10B448B4}");
  public static Guid VCDID_Tilt = new Guid("{90D5702B-E43B-4366-AAEB-7A7A10B448B4}");
  public static Guid VCDID_Roll = new Guid("{90D5702C-E43B-4366-AAEB-7A7A10B448B4}");
  public static Guid VCDID_Zoom = new Guid("{90D5702D-E43B-4366-AAEB-7A7A10B448B4}");
  public static Guid VCDID_Exposure = new Guid("{90D5702E-E43B-4366-AAEB-7A7A10B448B4}");
  public static Guid VCDID_Iris = new Guid("{90D5702F-E43B-4366-AAEB-7A7A10B448B4}");
  public static Guid VCDID_Focus = new Guid("{90D57030-E43B-4366-AAEB-7A7A10B448B4}");
  public static Guid VCDID_TriggerMode = new Guid("{90D57031-E43B-4366-AAEB-7A7A10B448B4}");
  public static Guid VCDID_VCRCompatibilityMode = new Guid("{90D57032-E43B-4366-AAEB-7A7A10B448B4}");
  public static Guid VCDID_SignalDetected = new Guid("{90D57033-E43B-4366-AAEB-7A7A10B448B4}");
  public static Guid VCDID_TestPattern = new Guid("{F7EAA79E-90FA-4969-B05F-9BDAF1A4328F}");
  public static Guid VCDID_MultiSlope = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA2990}");
  /// <summary>
  /// Slope and reset elements come in pairs for indices 0 to 7. None of them is remapped by the
  /// helpers, so a helper given one of them uses it as the item id with that lookup's default
  /// element.
  /// </summary>
  public static Guid VCDElement_MultiSlope_SlopeValue0 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3090}");
  public static Guid VCDElement_MultiSlope_ResetValue0 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3091}");
  public static Guid VCDElement_MultiSlope_SlopeValue1 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3190}");
  public static Guid VCDElement_MultiSlope_ResetValue1 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3191}");
  public static Guid VCDElement_MultiSlope_SlopeValue2 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3290}");
  public static Guid VCDElement_MultiSlope_ResetValue2 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3291}");
  public static Guid VCDElement_MultiSlope_SlopeValue3 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3390}");
  public static Guid VCDElement_MultiSlope_ResetValue3 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3391}");
  public static Guid VCDElement_MultiSlope_SlopeValue4 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3490}");
  public static Guid VCDElement_MultiSlope_ResetValue4 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3491}");
  public static Guid VCDElement_MultiSlope_SlopeValue5 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3590}");
  public static Guid VCDElement_MultiSlope_ResetValue5 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3591}");
  public static Guid VCDElement_MultiSlope_SlopeValue6 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3690}");
  public static Guid VCDElement_MultiSlope_ResetValue6 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3691}");
  public static Guid VCDElement_MultiSlope_SlopeValue7 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3790}");
  public static Guid VCDElement_MultiSlope_ResetValue7 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3791}");
  /// <summary>
  /// Blue and red are element ids. The helpers pair them with `VCDID_WhiteBalance`, since used as
  /// an item id they would not name that item.
  /// </summary>
  public static Guid VCDElement_WhiteBalanceBlue = new Guid("{6519038A-1AD8-4E91-9021-66D64090CC85}");
  public static Guid VCDElement_WhiteBalanceRed = new Guid("{6519038B-1AD8-4E91-9021-66D64090CC85}");
  public static Guid VCDElement_AutoReference = new Guid("{6519038C-1AD8-4E91-9021-66D64090CC85}");
  public static Guid VCDElement_TriggerPolarity = new Guid("{6519038D-1AD8-4E91-9021-66D64090CC85}");
  public static Guid VCDElement_TriggerMode = new Guid("{6519038E-1AD8-4E91-9021-66D64090CC85}");
  public static Guid VCDElement_AutoMaxValue = new Guid("{6519038F-1AD8-4E91-9021-66D64090CC85}");
  public static Guid VCDElement_AutoMaxValueAuto = new Guid("{65190390-1AD8-4E91-9021-66D64090CC85}");
  public static Guid VCDElement_ResetValue = new Guid("{B57D3003-0AC6-4819-A609-272A33140ACA}");
  /// <summary>
  /// The parent item for the four GPIO elements in the helpers' remapping.
  /// </summary>
  public static Guid VCDID_GPIO = new Guid("{86D89D69-9880-4618-9BF6-DED5E8383449}");
  /// <summary>
  /// `GPIOIn` and `GPIOOut` are remapped only in range lookups.
  /// </summary>
  public static Guid VCDElement_GPIOIn = new Guid("{7D006621-761D-4B88-9C5F-8B906857A500}");
  public static Guid VCDElement_GPIOOut = new Guid("{7D006621-761D-4B88-9C5F-8B906857A501}");
  /// <summary>
  /// `GPIOWrite` and `GPIORead` are remapped only in one-push lookups, where they become the
  /// element under `VCDID_GPIO`.
  /// </summary>
  public static Guid VCDElement_GPIOWrite = new Guid("{7D006621-761D-4B88-9C5F-8B906857A502}");
  public static Guid VCDElement_GPIORead = new Guid("{7D006621-761D-4B88-9C5F-8B906857A503}");
  /// <summary>
  /// The parent item for the strobe elements in range and auto lookups.
  /// </summary>
  public static Guid VCDID_Strobe = new Guid("{DC320EDE-DF2E-4A90-B926-71417C71C57C}");
  /// <summary>
  /// Polarity and mode are remapped in auto (switch) lookups; duration and delay are remapped in
  /// range lookups.
  /// </summary>
  public static Guid VCDElement_StrobePolarity = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACA}");
  public static Guid VCDElement_StrobeDuration = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACB}");
  public static Guid VCDElement_StrobeDelay = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACC}");
  public static Guid VCDElement_StrobeMode = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACD}");
  /// <summary>
  /// Neither this id nor the one below is remapped by the helpers, so each is looked up as an item
  /// id with the default element.
  /// </summary>
  public static Guid VCDID_ColorEnhancement = new Guid("{3A3A8F77-6440-46cc-940A-8752B02E6C29}");
  public static Guid VCDElement_WhiteBalanceGreen = new Guid("{8407E480-175A-498c-8171-08BD987CC1AC}");
}
