namespace Garvovex.Backend.Test.Support.Proxy
{
    // NB! DO NOT CHANGE THE ORDERING OF THE EXTERNAL MODULE TYPES!
    public enum ExternalModuleType
    {
        AuthenticationModule,
        SessionModule,
        LoadBalancingModule
    }
}
