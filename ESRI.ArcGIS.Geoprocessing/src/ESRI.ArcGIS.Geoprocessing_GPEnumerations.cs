/*
 * Defines five COM-visible enumerations for geoprocessing: extent choice, field merge rules, field
 * split rules, parameter direction and parameter type. Each carries a Guid that ties it to its
 * type-library counterpart, and its values travel to native code as plain integers.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable 1591
  
namespace ESRI.ArcGIS.Geoprocessing
{
  // enums  
  [Guid("763E3D87-0BF8-4EAE-8EE9-C8464E30D378")]
  public enum esriGPExtentEnum
  {
    /// <summary>
    /// Each value is written out explicitly, so renumbering or reordering members would change the
    /// integer the native side receives.
    /// </summary>
    esriGPExtentUnknown = 0,
    esriGPExtentMaxOf = 1,
    esriGPExtentMinOf = 2,
    esriGPExtentValue = 3,

  }


  [Guid("AA4A4BC8-16E1-4CD9-A668-C6D0F196F3A8")]
  public enum esriGPFieldInfoMergeRule
  {
    esriGPFieldInfoMergeRuleNone = 0,
    esriGPFieldInfoMergeRuleMinimum = 1,
    esriGPFieldInfoMergeRuleMaximum = 2,
    esriGPFieldInfoMergeRuleMedian = 3,
    esriGPFieldInfoMergeRuleMean = 4,
    esriGPFieldInfoMergeRuleStandard = 5,
    esriGPFieldInfoMergeRuleDeviation = 6,
    esriGPFieldInfoMergeRuleSum = 7,

  }


  [Guid("6B44E467-B675-4898-927C-2DDC546DDD4F")]
  public enum esriGPFieldInfoSplitRule
  {
    esriGPFieldInfoSplitRuleNone = 0,
    esriGPFieldInfoSplitRuleRatio = 1,

  }


  [Guid("B3639B6D-1EB8-48E1-B8B9-5374103568FE")]
  public enum esriGPParameterDirection
  {
    esriGPParameterDirectionInput = 0,
    esriGPParameterDirectionOutput = 1,

  }


  [Guid("52A24C62-2297-45AD-A5FB-4EE998CA8317")]
  public enum esriGPParameterType
  {
    esriGPParameterTypeRequired = 0,
    esriGPParameterTypeOptional = 1,
    esriGPParameterTypeDerived = 2,

  }

}

#pragma warning restore 1591
