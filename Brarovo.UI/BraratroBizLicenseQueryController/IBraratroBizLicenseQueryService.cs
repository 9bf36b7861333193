namespace Brarovo.UI.BraratroBizLicenseQueryController {
    
    
    /// <summary>
    /// The licence query service's contract: the status of a licence on a machine, a check of one
    /// of its restrictions, and a demo licence for a user.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BraratroBizLicenseQueryController.IBraratroBizLicenseQueryService")]
    public interface IBraratroBizLicenseQueryService {
        
        [System.ServiceModel.OperationContractAttribute()]
        Brarovo.UI.BraratroBizLicenseQueryController.BraratroBizLicenseQueryResult GetLicenseStatus(string hwId, System.Guid licenseId, string companyName);
        
        [System.ServiceModel.OperationContractAttribute()]
        Brarovo.UI.BraratroBizLicenseQueryController.BraratroBizLicenseQueryResult CheckRestriction(string hwId, System.Guid licenseId, string companyName, string restrictionName, decimal restrictionValue);
        
        [System.ServiceModel.OperationContractAttribute()]
        Brarovo.UI.BraratroBizLicenseQueryController.BraratroBizLicenseQueryResult GetDemoLicenseForUser(string login, string password, string hardwareId);
    }
}
