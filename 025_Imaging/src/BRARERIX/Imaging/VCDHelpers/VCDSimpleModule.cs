using System;
namespace BRARERIX.Imaging.VCDHelpers;

/// <summary>
/// Lookups that either return the requested interface or throw, so callers never receive null.
/// </summary>
public class VCDSimpleModule
{
  /// <summary>
  /// Helper function to fetch the VCDRangeProperty interface of a property that is required to exist.
  /// This function throws an exception if the requested property is not found.
  /// </summary>
  public static VCDRangeProperty fetchCheckedRangeItf(
    string ItemId,
    VCDPropertyItems props)
  {
    VCDRangeProperty result;
    if (ItemId == null)
      throw new ArgumentNullException("ItemId");
    // A malformed string throws FormatException here, before props is checked.
    Guid IdToResolve = new Guid(ItemId);
    result = VCDSimpleModule.fetchCheckedRangeItf(IdToResolve, props);
    return result;
  }

  public static VCDRangeProperty fetchCheckedRangeItf(
    Guid IdToResolve,
    VCDPropertyItems props)
  {
    if (props == null)
      throw new ArgumentNullException(nameof (props));
    Guid Id = IdToResolve;
    // Ids not matched below are treated as items and read through their Value element.
    Guid Element = VCDGUIDs.VCDElement_Value;
    if (IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceBlue || IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceRed)
    {
      Id = VCDGUIDs.VCDID_WhiteBalance;
      Element = IdToResolve;
    }
    else if (IdToResolve == VCDGUIDs.VCDElement_GPIOIn || IdToResolve == VCDGUIDs.VCDElement_GPIOOut)
    {
      Id = VCDGUIDs.VCDID_GPIO;
      Element = IdToResolve;
    }
    else if (IdToResolve == VCDGUIDs.VCDElement_StrobeDelay || IdToResolve == VCDGUIDs.VCDElement_StrobeDuration)
    {
      Id = VCDGUIDs.VCDID_Strobe;
      Element = IdToResolve;
    }
    // The as cast also turns an element exposing the wrong interface into null, which then throws
    // the same ArgumentException as a missing one.
    VCDRangeProperty vcdRangeProperty2 = props.Find(Id, Element, VCDGUIDs.VCDInterface_Range) as VCDRangeProperty;
    if (vcdRangeProperty2 == null)
      throw new ArgumentException("VCDSimpleProperty: Range Property " + IdToResolve.ToString() + " not found.", nameof (IdToResolve));
    return vcdRangeProperty2;
  }

  /// <summary>
  /// Helper function to fetch the VCDSwitchProperty interface of an auto property that is required to exist.
  /// This function throws an exception if the requested property is not found.
  /// </summary>
  public static VCDSwitchProperty fetchCheckedAutoItf(
    string ItemId,
    VCDPropertyItems props)
  {
    VCDSwitchProperty result;
    if (ItemId == null)
      throw new ArgumentNullException("ItemId");
    // A malformed string throws FormatException here, before props is checked.
    Guid IdToResolve = new Guid(ItemId);
    result = VCDSimpleModule.fetchCheckedAutoItf(IdToResolve, props);
    return result;
  }

  public static VCDSwitchProperty fetchCheckedAutoItf(
    Guid IdToResolve,
    VCDPropertyItems props)
  {
    if (props == null)
      throw new ArgumentNullException(nameof (props));
    Guid Id = IdToResolve;
    // Ids not matched below are treated as items and read through their Auto switch.
    Guid Element = VCDGUIDs.VCDElement_Auto;
    if (IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceBlue || IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceRed)
    {
      Id = VCDGUIDs.VCDID_WhiteBalance;
      Element = VCDGUIDs.VCDElement_Auto;
    }
    else if (IdToResolve == VCDGUIDs.VCDElement_StrobePolarity)
    {
      Id = VCDGUIDs.VCDID_Strobe;
      Element = VCDGUIDs.VCDElement_StrobePolarity;
    }
    else if (IdToResolve == VCDGUIDs.VCDElement_StrobeMode)
    {
      Id = VCDGUIDs.VCDID_Strobe;
      Element = VCDGUIDs.VCDElement_StrobeMode;
    }
    else if (IdToResolve == VCDGUIDs.VCDID_Strobe)
    {
      Id = VCDGUIDs.VCDID_Strobe;
      Element = VCDGUIDs.VCDElement_Value;
    }
    // A missing element and one not exposing the switch interface both end in the
    // ArgumentException below.
    VCDSwitchProperty vcdSwitchProperty2 = props.Find(Id, Element, VCDGUIDs.VCDInterface_Switch) as VCDSwitchProperty;
    if (vcdSwitchProperty2 == null)
      throw new ArgumentException("VCDSimpleProperty: Range Property " + IdToResolve.ToString() + " not found.", nameof (IdToResolve));
    return vcdSwitchProperty2;
  }

  /// <summary>
  /// Helper function to fetch the VCDButtonProperty interface of a onepush property that is required to exist.
  /// This function throws an exception if the requested property is not found.
  /// </summary>
  public static VCDButtonProperty fetchCheckedOnePushItf(
    string ItemId,
    VCDPropertyItems props)
  {
    VCDButtonProperty result;
    if (ItemId == null)
      throw new ArgumentNullException("ItemId");
    // A malformed string throws FormatException here, before props is checked.
    Guid IdToResolve = new Guid(ItemId);
    result = VCDSimpleModule.fetchCheckedOnePushItf(IdToResolve, props);
    return result;
  }

  public static VCDButtonProperty fetchCheckedOnePushItf(
    Guid IdToResolve,
    VCDPropertyItems props)
  {
    if (props == null)
      throw new ArgumentNullException(nameof (props));
    Guid Id = IdToResolve;
    // Ids not matched below are treated as items and triggered through their OnePush element.
    Guid Element = VCDGUIDs.VCDElement_OnePush;
    if (IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceBlue || IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceRed)
    {
      Id = VCDGUIDs.VCDID_WhiteBalance;
      Element = VCDGUIDs.VCDElement_OnePush;
    }
    else if (IdToResolve == VCDGUIDs.VCDElement_GPIORead)
    {
      Id = VCDGUIDs.VCDID_GPIO;
      Element = VCDGUIDs.VCDElement_GPIORead;
    }
    else if (IdToResolve == VCDGUIDs.VCDElement_GPIOWrite)
    {
      Id = VCDGUIDs.VCDID_GPIO;
      Element = VCDGUIDs.VCDElement_GPIOWrite;
    }
    // A missing element and one not exposing the button interface both end in the
    // ArgumentException below.
    VCDButtonProperty vcdButtonProperty2 = props.Find(Id, Element, VCDGUIDs.VCDInterface_Button) as VCDButtonProperty;
    if (vcdButtonProperty2 == null)
      throw new ArgumentException("VCDSimpleProperty: Range Property " + IdToResolve.ToString() + " not found.", nameof (IdToResolve));
    return vcdButtonProperty2;
  }

  /// <summary>
  /// Helper function.
  /// Returns a VCDSimpleProperty container for the given property items.
  /// </summary>
  public static VCDSimpleProperty GetSimplePropertyContainer(
    VCDPropertyItems props)
  {
    // Unlike the fetchChecked helpers, this does not check props for null.
    VCDSimpleProperty result = new VCDSimpleProperty(props);
    return result;
  }
}
