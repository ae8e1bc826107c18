namespace Prilelix.EasyControl.prilelix9342 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="prilelix9342.ServicePageSoap")]
    public interface ServicePageSoap {
        
        // CODEGEN: Generating message contract since the wrapper name (CheckLoginRequest) of message CheckLoginRequest does not match the default value (CheckLogin)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckLogin", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.CheckLoginResponse CheckLogin(Prilelix.EasyControl.prilelix9342.CheckLoginRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPermissionRequest) of message GetPermissionRequest does not match the default value (GetPermission)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPermission", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.GetPermissionResponse GetPermission(Prilelix.EasyControl.prilelix9342.GetPermissionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetButtonStatusRequest) of message GetButtonStatusRequest does not match the default value (GetButtonStatus)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetButtonStatus", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.GetButtonStatusResponse GetButtonStatus(Prilelix.EasyControl.prilelix9342.GetButtonStatusRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAllScriptRequest) of message GetAllScriptRequest does not match the default value (GetAllScript)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllScript", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.GetAllScriptResponse GetAllScript(Prilelix.EasyControl.prilelix9342.GetAllScriptRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RenameDeviceRequest) of message RenameDeviceRequest does not match the default value (RenameDevice)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RenameDevice", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.RenameDeviceResponse RenameDevice(Prilelix.EasyControl.prilelix9342.RenameDeviceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAllProductDeviceRequest) of message GetAllProductDeviceRequest does not match the default value (GetAllProductDevice)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAllProductDevice", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.GetAllProductDeviceResponse GetAllProductDevice(Prilelix.EasyControl.prilelix9342.GetAllProductDeviceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CheckDCPasswordRequest) of message CheckDCPasswordRequest does not match the default value (CheckDCPassword)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckDCPassword", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.CheckDCPasswordResponse CheckDCPassword(Prilelix.EasyControl.prilelix9342.CheckDCPasswordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SetDCPasswordRequest) of message SetDCPasswordRequest does not match the default value (SetDCPassword)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetDCPassword", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.SetDCPasswordResponse SetDCPassword(Prilelix.EasyControl.prilelix9342.SetDCPasswordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ChangeDCPasswordRequest) of message ChangeDCPasswordRequest does not match the default value (ChangeDCPassword)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeDCPassword", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.ChangeDCPasswordResponse ChangeDCPassword(Prilelix.EasyControl.prilelix9342.ChangeDCPasswordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ReadProductIOSConfigRequest) of message ReadProductIOSConfigRequest does not match the default value (ReadProductIOSConfig)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReadProductIOSConfig", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.ReadProductIOSConfigResponse ReadProductIOSConfig(Prilelix.EasyControl.prilelix9342.ReadProductIOSConfigRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (WriteProductIOSConfigRequest) of message WriteProductIOSConfigRequest does not match the default value (WriteProductIOSConfig)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/WriteProductIOSConfig", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.WriteProductIOSConfigResponse WriteProductIOSConfig(Prilelix.EasyControl.prilelix9342.WriteProductIOSConfigRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ReadProductAndroidConfigRequest) of message ReadProductAndroidConfigRequest does not match the default value (ReadProductAndroidConfig)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReadProductAndroidConfig", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.ReadProductAndroidConfigResponse ReadProductAndroidConfig(Prilelix.EasyControl.prilelix9342.ReadProductAndroidConfigRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (WriteProductAndroidConfigRequest) of message WriteProductAndroidConfigRequest does not match the default value (WriteProductAndroidConfig)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/WriteProductAndroidConfig", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.WriteProductAndroidConfigResponse WriteProductAndroidConfig(Prilelix.EasyControl.prilelix9342.WriteProductAndroidConfigRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RetriveEntityObjectRequest) of message RetriveEntityObjectRequest does not match the default value (RetriveEntityObject)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RetriveEntityObject", ReplyAction="*")]
        Prilelix.EasyControl.prilelix9342.RetriveEntityObjectResponse RetriveEntityObject(Prilelix.EasyControl.prilelix9342.RetriveEntityObjectRequest request);
    }
}
