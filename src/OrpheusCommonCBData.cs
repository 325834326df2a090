/*
 * Holds seven fields and copies them one by one into a new CommonCBData or back from an existing
 * one, so the two types convert in either direction.
 */
using System;
using UnityEngine;

[SerializeField]
public class OrpheusCommonCBData
{
    public int ResCode;
    public string ResMessage;
    public string ClientVersion;
    public string MarketURL;
    public GLEnum.CommonState State;
    public DateTime StartTime;
    public long DurationTime;

    /// <summary>
    /// Builds a fresh object on each call, so later edits to it do not change this instance.
    /// </summary>
    public CommonCBData To_CommonCBData()
    {
        CommonCBData _commonCBData = new CommonCBData()
        {
            ResCode = ResCode,
            ResMessage = ResMessage,
            ClientVersion = ClientVersion,
            MarketURL = MarketURL,
            State = State,
            StartTime = StartTime,
            DurationTime = DurationTime
        };

        return _commonCBData;
    }

    /// <summary>
    /// Overwrites every field here, and a null argument throws before any field changes.
    /// </summary>
    public void From_CommonCBData(CommonCBData _commonCBData)
    {
        ResCode = _commonCBData.ResCode;
        ResMessage = _commonCBData.ResMessage;
        ClientVersion = _commonCBData.ClientVersion;
        MarketURL = _commonCBData.MarketURL;
        State = _commonCBData.State;
        StartTime = _commonCBData.StartTime;
        DurationTime = _commonCBData.DurationTime;
    }
}
