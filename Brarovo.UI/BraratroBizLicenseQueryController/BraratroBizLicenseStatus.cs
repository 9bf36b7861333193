namespace Brarovo.UI.BraratroBizLicenseQueryController {
    
    
    /// <summary>
    /// What the licence service answers of a licence: only Valid accepts it, and an answer
    /// without a status reads as Invalid.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BraratroBizLicenseStatus", Namespace="Brarovo.Card.Presentation.DTO")]
    public enum BraratroBizLicenseStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Valid = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Expired = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Refused = 3,
    }
}
