/*
 * Runs one encrypted JSON request per component over BestHTTP and turns the outcome into a
 * CommonCBData delivered to m_CallBack. A subclass fills its send fields and calls SendRequest,
 * which turns on network progress and starts a coroutine that builds the packet with
 * MakeSendingPacket, adds common fields, encrypts it and sends it. On completion the transport
 * status is checked first; then the body is decrypted, decompressed and parsed, and the server's
 * ResCode is checked. Only a zero code reaches the subclass's ProcessResponse, while each failure
 * is mapped to a localized message and sent to the same callback. The component destroys itself
 * after the response, so each instance serves a single request.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text;
using System.Collections.Generic;
using BestHTTP;

namespace Project.Network.Http
{
    /// <summary>
    /// WWW 통신을 위한 BaseClass
    /// </summary>
    public abstract class ProtocolBase : MonoBehaviour
    {
        /// <summary>
        /// The connect timeout is fixed; NETWORK_TIMEOUT is the whole-request default used when
        /// m_RequestTimeout is left at zero.
        /// </summary>
        protected const int NETWORK_CONNECT_TIMEOUT = 10;
        protected const int NETWORK_TIMEOUT = 30;

        protected const string PROTOCOLID_KEYSTRING = "ProtocolID";
        protected const string MARKETTYPE_KEYSTRING = "MarketType";
        protected const string CLIENTVERSION_KEYSTRING = "ClientVersion";
        protected const string LASTCLIENTVERSION_KEYSTRING = "LastClientVersion";
        protected const string CLIENTMARKETURL_KEYSTRING = "MarketURL";
        protected const string CODEDATAVERSION_KEYSTRING = "CodeDataVersion";

        protected const string RESCODE_KEYSTRING = "ResCode";
        protected const string FUNCRESCODE_KEYSTRING = "FuncResCode";
        protected const string RESMSG_KEYSTRING = "ResMessage";
        protected const string LASTNOTICEID_KEYSTRING = "NoticeID";
        protected const string STATE_KEYSTRING = "State";
        protected const string STATE_STARTTIME_KEYSTRING = "StateStartTime";
        protected const string STATE_DURATION_KEYSTRING = "StateDurationTime";

        protected const string TIME_KEYSTRING = "Time";

        /// <summary>
        /// Both flags are static and shared by every protocol instance. Pause sets m_IsFirstAction;
        /// the next request to start then sets m_IsProcessing, and any request started after it
        /// waits in StartRequest until a response clears both flags in OnRequestFinished.
        /// </summary>
        protected static bool m_IsFirstAction = false;  // 처음 동작이 실행된 릭퀘스트 인지
        protected static bool m_IsProcessing = false;  // 응답받는 동안에는 첫 동작 프로토콜 외에는 필요하지 않다

        /// <summary>
        /// NetworkManager Object
        /// </summary>
        public HttpNetworkManager m_NetworkMgr = null;

        /// <summary>
        /// API URL
        /// </summary>
        public string m_URL = string.Empty;

        /// <summary>
        /// Request Timeout
        /// </summary>
        public float m_RequestTimeout = 0.0F;

        /// <summary>
        /// 콜백
        /// </summary>
        public Action<CommonCBData> m_CallBack = null;

        /// <summary>
        /// The subclass sets this in MakeSendingPacket, and it is used only for log text; it stays
        /// -1 until then.
        /// </summary>
        protected int m_HeaderID = -1;
        protected string temp_JsonString = string.Empty;

        /// <summary>
        /// m_RequestTimer counts seconds since Send while m_StartRequest is true; Update advances
        /// it and OnDownloadProgress compares it with the timeouts.
        /// </summary>
        private bool m_StartRequest = false;
        private float m_RequestTimer = 0.0F;

        public static void Pause()
        {
            m_IsFirstAction = true;
        }

        void Update()
        {
            if (false == m_StartRequest)
            {
                return;
            }

            m_RequestTimer += Time.deltaTime;
        }
                        
        public virtual void SendRequest()
        {
            // A timeout of exactly zero counts as unset and becomes 30 seconds; any other value is
            // kept. The request goes out from the coroutine, which may be several frames later if
            // another request holds m_IsProcessing.
            if (0.0f == m_RequestTimeout)
            {
                m_RequestTimeout = NETWORK_TIMEOUT;
            }

            GL.Inst.NetworkProgress = true;
            StartCoroutine(StartRequest());
        }
                
        protected abstract Dictionary<string, object> MakeSendingPacket();
        protected virtual void ProcessResponse(Dictionary<string, object> dataDict) { }

        protected virtual void AppendCommonSendingFields(Dictionary<string, object> dataDict)
        {
            // This runs after MakeSendingPacket on the same dictionary, and Dictionary.Add throws
            // ArgumentException if the subclass already added one of these keys.
            dataDict.Add(MARKETTYPE_KEYSTRING, (int)GL.Inst.ClientMarket);
            dataDict.Add(CLIENTVERSION_KEYSTRING, GL.Inst.ClientVersion);
            dataDict.Add(CODEDATAVERSION_KEYSTRING, DM.Inst.ConfigData.CodeDataVersion);
        }

        //============================================================
        #region Network Callbacks

        void OnDownloadProgress(HTTPRequest request, long downloaded, long length)
        {
            // Nothing to do once the body is complete or when length is zero; the zero check also
            // keeps the percentage below from dividing by zero.
            if (downloaded == length || (0 == length))
            {
                return;
            }

            // 요청 Timeout 시간이 지나도 받지 못할 경우 데이터 다운로드 진행 상황 표시
            if (m_RequestTimeout < m_RequestTimer)
            {
                // Shown only after the request has run longer than m_RequestTimeout; with 512 of
                // 2048 bytes received the loading popup reads 25.00%.
                var progress = (double)downloaded / length * 100;
                GL.Inst.SetLoadingPopupText(progress.ToString("F2") + "%");
            }

            // 서버 지연에 대해서 Timeout 시간을 자동으로 늘려준다.
            if (request.Timeout.TotalSeconds * 0.8f < m_RequestTimer)
            {
                // Each time the timer passes 80% of the current timeout, the timeout grows by 20%
                // of itself, or by at least 2 seconds. With 30 s it becomes 36 s at 24 s, and the
                // next extension comes after 28.8 s. This runs only on progress callbacks, so a
                // transfer that reports no progress is not extended.
                var addSec = Mathf.Max((float)(request.Timeout.TotalSeconds * 0.2f), 2.0f);
                request.Timeout += System.TimeSpan.FromSeconds(addSec);
            }
        }

        void OnRequestFinished(HTTPRequest request, HTTPResponse response)
        {
            // The shared flags are cleared before any handling, so waiting requests can proceed
            // even if this response fails. Destroy(this) then removes only this component.
            m_StartRequest = false;
            m_IsProcessing = false;
            m_IsFirstAction = false;

            // Check WWW Error
            if (CheckWWWErrorCode(request, response))
            {
                // Decrypt Received JSON Data
                ProcessWWWData(response);
            }

            Destroy(this);
        }

        protected virtual void ProcessWWWData(HTTPResponse response)
        {
            // Reverses the sending steps in order: decrypt, then decompress, then parse the JSON.
            // Any exception from the first two is logged and treated as missing data, which is
            // reported as code 99.
            byte[] jsonData = null;
            Dictionary<string, object> resDataDict = null;

            try
            {
                jsonData = DecryptData(response.Data);
                jsonData = DecompressData(jsonData);
            }
            catch (Exception ex)
            {
                GL.Inst.DebugLogError(ex.ToString());
                jsonData = null;
            }

            if (null != jsonData)
            {
                // Bodies under 204,800 bytes are logged in full; larger ones log only their sizes.
                if (jsonData.Length < 1024 * 200)
                {
                    GL.Inst.DebugLog(string.Format("ProtocolBase::ProcessResponse({0}, [{1}] ->[{2}]bytes): {3}",
                        HeaderIDs.GetHeaderIDString(m_HeaderID), response.Data.Length, jsonData.Length, Encoding.UTF8.GetString(jsonData)));
                }
                else
                {
                    GL.Inst.DebugLog(string.Format("ProtocolBase::ProcessResponse({0}, [{1}] ->[{2}]bytes)",
                        HeaderIDs.GetHeaderIDString(m_HeaderID), response.Data.Length, jsonData.Length));
                }

                // Keeps the raw text of the last response for subclasses.
                temp_JsonString = Encoding.UTF8.GetString(jsonData);
                resDataDict = JsonUtil.ByteArrayToJsonObject(jsonData);
            }

            if (null == resDataDict)
            {
                CommonCBData cbData = new CommonCBData();
                cbData.ResCode = 99;
                cbData.ResMessage = "The response data is null.";
                ProcessServerError(cbData);
            }
            else if (CheckResponseCode(resDataDict))
            {
                // On success progress is turned off before ProcessResponse; the error handlers
                // turn it off themselves.
                GL.Inst.NetworkProgress = false;
                ProcessResponse(resDataDict);
            }
        }

        void ProcessWWWError(CommonCBData cbData)
        {
            // Maps transport codes to user messages. -1 formats the network text with the original
            // message and becomes 99, -2 becomes 99 with the timeout text, -3 becomes 1 with the
            // service text, and 99 keeps its code with the server text.
            GL.Inst.DebugLogWarning("ProtocolBase::ProcessWWWError(): " + cbData.ResMessage);

            switch (cbData.ResCode)
            {
                case -1:
                    cbData.ResMessage = string.Format(GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorNetwork), cbData.ResMessage);
                    cbData.ResCode = 99;
                    break;
                case -2:
                    cbData.ResMessage = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorTimeout);
                    cbData.ResCode = 99;
                    break;
                case -3:
                    cbData.ResMessage = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorService);
                    cbData.ResCode = 1;
                    break;
                case 99:
                    cbData.ResMessage = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorServer);
                    break;
            }

            GL.Inst.NetworkProgress = false;

            m_CallBack(cbData);
        }

        protected virtual void ProcessServerError(CommonCBData cbData)
        {
            // Replaces the server message with a localized one chosen by ResCode. Code 4 keeps the
            // server's own message, and unlisted codes pass through unchanged. Subclasses may
            // override this to handle codes themselves.
            GL.Inst.DebugLogWarning("ProtocolBase::ProcessServerError(): " + cbData.ResMessage);

            switch (cbData.ResCode)
            {
                case 1:  // Blocked Version
                    cbData.ResMessage = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorSession);
                    break;
                case 2:  // Session Expired or Other Location
                    cbData.ResMessage = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorClientVersion);
                    break;
                case 3:  // CodeDataVersion Dismatch
                    cbData.ResMessage = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorCodeDataVersion);
                    break;
                case 10:  // User Banned
                    if (GLEnum.CommonState.BannedUserTemporary == cbData.State)
                    {
                        // The ban ends at start plus DurationTime seconds; for example, a start of
                        // 10:00:00 with 3600 gives 11:00:00, and both times are formatted into the
                        // message.
                        var startTime = cbData.StartTime;
                        var endTime = startTime.AddSeconds(cbData.DurationTime);
                        string shortTime = "yyyy-MM-dd HH:mm:ss";
                        string msg = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorBannedUser_Temporary);
                        cbData.ResMessage = string.Format(msg, startTime.ToString(shortTime), endTime.ToString(shortTime));
                    }
                    else
                    {
                        cbData.ResMessage = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorBannedUser_Permanent);
                    }

                    break;
                case 4:  // 유지보수, 비상사태  
                    break;
                case 99:
                    cbData.ResMessage = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorServer);
                    break;
                case 101:
                    cbData.ResMessage = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorServer);
                    break;
                case 100:
                    // For code 100 the server message holds a time string, which is parsed and
                    // shown in short form.
                    cbData.ResMessage = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorNotReadyFunction,
                                                                            GL.Inst.TimeMgr.DateTimeShortString(GL.Inst.TimeMgr.ParseExact(cbData.ResMessage)));
                    break;
            }

            GL.Inst.NetworkProgress = false;

            m_CallBack(cbData);
        }
        #endregion

        //============================================================
        #region Check Error
        protected virtual bool CheckResponseCode(Dictionary<string, object> resDataDict)
        {
            CommonCBData cbData = new CommonCBData();
            cbData.ResCode = JsonUtil.GetIntValue(resDataDict, RESCODE_KEYSTRING);
            // A zero ResCode means success, and nothing else is read. For a nonzero code the
            // message is read, plus the version and market URL for 2, or the state, start time and
            // duration for 4 and 10; the error handler is then called before returning false.
            if (0 == cbData.ResCode)
            {
                return true;
            }

            cbData.ResMessage = JsonUtil.GetStringValue(resDataDict, RESMSG_KEYSTRING);

            switch (cbData.ResCode)
            {
                case 2:  // 버전 이슈
                    cbData.ClientVersion = JsonUtil.GetStringValue(resDataDict, CLIENTVERSION_KEYSTRING);
                    cbData.MarketURL = JsonUtil.GetStringValue(resDataDict, CLIENTMARKETURL_KEYSTRING);
                    break;
                case 10:  // 이용정지 유저
                case 4:  // 점검(유지보수, )                
                    cbData.State = (GLEnum.CommonState)JsonUtil.GetIntValue(resDataDict, STATE_KEYSTRING);
                    cbData.StartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(resDataDict, STATE_STARTTIME_KEYSTRING));
                    cbData.DurationTime = JsonUtil.GetLongValue(resDataDict, STATE_DURATION_KEYSTRING);
                    break;
            }

            ProcessServerError(cbData);
            return false;
        }

        bool CheckWWWErrorCode(HTTPRequest request, HTTPResponse response)
        {
            // Only a Finished request with status 200 or 304 returns true. Any other status keeps
            // -1 unless it is 404, 405 or 500 (99) or 503 (-3), and it takes the response's status
            // message. Request states not listed here keep -1 with an empty message.
            CommonCBData cbData = new CommonCBData();
            cbData.ResCode = -1;                                             // 클라이언트 네트워크 에러
            cbData.ResMessage = string.Empty;

            switch (request.State)
            {
                case HTTPRequestStates.Finished: // The request finished without any problem.
                    switch (response.StatusCode)
                    {
                        case 200:
                        case 304:  // Not Modifyed. Image는 서버에서 새로 다시 받아오지 않고 캐시를 이용하도록
                            cbData.ResCode = 0;   // 통신 성공!
                            return true;
                        case 404:
                        case 405:
                        case 500:
                            cbData.ResCode = 99;  // status == 404 -> 0x194 (The requested file doesn't exists)
                            break;
                        case 503:
                            cbData.ResCode = -3;  // 시스템 서비스 에러
                            break;
                        default:
                            break;
                    }

                    cbData.ResMessage = response.Message;
                    break;
                case HTTPRequestStates.Error:
                    GL.Inst.DebugLogWarning("Request Finished with Error! " + (request.Exception != null
                                            ? (request.Exception.Message + "\n" + request.Exception.StackTrace) : "No Exception"));
                    cbData.ResCode = -1;  // 클라이언트 네트워크 에러
                    cbData.ResMessage = request.Exception != null ? request.Exception.Message : "Request Finished with Error!";
                    break;
                case HTTPRequestStates.Aborted:
                    GL.Inst.DebugLogWarning("Request Aborted!");
                    cbData.ResCode = -1;  // 클라이언트 네트워크 에러
                    cbData.ResMessage = "Request Aborted!";
                    break;
                case HTTPRequestStates.ConnectionTimedOut:
                    GL.Inst.DebugLogWarning("Connection Timed Out!");
                    cbData.ResCode = -2;  // 타임아웃
                    cbData.ResMessage = "Connection Timed Out!";
                    break;
                case HTTPRequestStates.TimedOut:
                    GL.Inst.DebugLogWarning("Processing the request Timed Out!");
                    cbData.ResCode = -2;  // 타임아웃
                    cbData.ResMessage = "Processing the request Timed Out!";
                    break;
            }

            ProcessWWWError(cbData);
            return false;
        }
        #endregion

        //============================================================
        #region Encrypt/Decrypt Functionss
        protected virtual byte[] EncryptData(byte[] plainData)
        {
            return m_NetworkMgr.EncryptData(plainData);
        }

        protected virtual byte[] DecryptData(byte[] encryptedData)
        {
            return m_NetworkMgr.DecryptData(encryptedData);
        }

        protected virtual byte[] CompressData(byte[] plainData)
        {
            return m_NetworkMgr.CompressData(plainData);
        }

        protected virtual byte[] DecompressData(byte[] compressedData)
        {
            return m_NetworkMgr.DecompressData(compressedData);
        }
        #endregion

        IEnumerator StartRequest()
        {
            // Waits one frame at a time while another request holds m_IsProcessing.
            while (m_IsProcessing)
            {
                yield return null;
            }

            if (m_IsFirstAction)
            {
                m_IsProcessing = true;
            }

            Dictionary<string, object> reqDataDict = MakeSendingPacket();
            HTTPRequest request = new HTTPRequest(new Uri(m_URL), this.OnRequestFinished);

            // A null packet sends a GET with no body. Otherwise the JSON is logged before
            // encryption and then POSTed encrypted, with a Time header holding the current
            // DateTime ticks.
            if (null != reqDataDict)
            {
                // 공통 항목 추가
                AppendCommonSendingFields(reqDataDict);

                byte[] jsonData = JsonUtil.JsonObjectToByteArray(reqDataDict);
                GL.Inst.DebugLog(string.Format("ProtocolBase::SendRequest({0}): {1}", HeaderIDs.GetHeaderIDString(m_HeaderID), Encoding.UTF8.GetString(jsonData)));
                jsonData = EncryptData(jsonData);

                request.MethodType = HTTPMethods.Post;
                request.RawData = jsonData;
                request.SetHeader(TIME_KEYSTRING, DateTime.Now.Ticks.ToString());
            }
            else
            {
                GL.Inst.DebugLog(string.Format("ProtocolBase::SendRequest({0})", HeaderIDs.GetHeaderIDString(m_HeaderID)));
                request.MethodType = HTTPMethods.Get;
            }

            request.OnProgress = OnDownloadProgress;
            request.ConnectTimeout = TimeSpan.FromSeconds(NETWORK_CONNECT_TIMEOUT);
            // The timeout is rounded up to whole seconds, so 12.3 becomes 13.
            request.Timeout = TimeSpan.FromSeconds(Mathf.CeilToInt(m_RequestTimeout));
            request.Send();

            // The timer starts only after Send; until m_StartRequest is set, Update does nothing.
            m_RequestTimer = 0.0F;
            m_StartRequest = true;
        }
    }
}
