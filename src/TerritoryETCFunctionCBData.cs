/*
 * Result data carrying FuncResCode, a GLEnum.FuncType and a dictionary of named values.
 */
using System;
using System.Collections.Generic;

public class TerritoryETCFunctionCBData : CommonCBData
{
    public int FuncResCode;
    public GLEnum.FuncType FuncType;
    public Dictionary<string, System.Object> FuncValues;

}
