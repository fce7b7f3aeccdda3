/// <summary>
/// Gateway stages, compared with GWLoginState by number: GW_REQUEST_REG is the stage after the
/// socket connected (CONNECT_OK), when registration (the gateway login) is requested.
/// </summary>
public enum GWStateType
{
    GW_REQUEST_REG = 3
}
