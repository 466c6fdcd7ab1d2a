using Newtonsoft.Json;

namespace IntelligentPlanning
{
    /// <summary>
    /// 应用密钥平台：SUND 同款开放接口，以应用密钥和会员账号密码登录换取令牌，之后的余额、赔率、投注与 SUND 相同
    /// </summary>
    public class AppKeyPlatformBase : SUND
    {
        protected virtual string App_Key
        {
            get { return ""; }
        }

        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            HttpHelper.BetsTokenKey = "";
            HttpHelper.BetsTokenValue = "";
            string sResponse = "";
            string sRequest = JsonConvert.SerializeObject(new { appKey = App_Key, username = pID, password = pW });
            HttpHelper.GetJsonResponse(ref sResponse, GetLine() + "/api/openapi/login", "POST", sRequest, GetLoginLine(), AppState.DefaultTimeout, "UTF-8", true, pID, false);
            if (!sResponse.Contains("\"success\":true"))
            {
                pHint = HelperUtils.GetBetween(sResponse, "\"message\":\"", "\"", 0);
                if (pHint == "")
                {
                    pHint = "登录失败";
                }
                return false;
            }
            HttpHelper.BetsTokenKey = "token";
            HttpHelper.BetsTokenValue = HelperUtils.GetBetween(sResponse, "\"data\":\"", "\"", 0);
            return true;
        }
    }
}
