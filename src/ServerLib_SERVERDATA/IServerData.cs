/*
 * Declares a read interface for server-controlled parameters, where each typed getter takes a key
 * and a default value of the same type.
 */
namespace ServerLib_SERVERDATA
{
    /// <summary>
    /// 存放一些后台控制的参数
    /// </summary>
    public interface IServerData
    {
        bool GetBoolParam(string key, bool defaultVal);
        int GetIntParam(string key, int defaultVal);
        float GetFloatParam(string key, float defaultVal);
        string GetStringParam(string key, string defaultVal);
    }

}
