namespace Prilelix.EasyControl.prilelix9342 {
    
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WriteProductIOSConfigResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WriteProductIOSConfigResponse", Namespace="http://tempuri.org/", Order=0)]
        public WriteProductIOSConfigResponseBody Body;

        public WriteProductIOSConfigResponse() {
        }
        
        public WriteProductIOSConfigResponse(WriteProductIOSConfigResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class WriteProductIOSConfigResponseBody {
        
        public WriteProductIOSConfigResponseBody() {
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ReadProductAndroidConfigRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReadProductAndroidConfig", Namespace="http://tempuri.org/", Order=0)]
        public ReadProductAndroidConfigRequestBody Body;

        public ReadProductAndroidConfigRequest() {
        }
        
        public ReadProductAndroidConfigRequest(ReadProductAndroidConfigRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ReadProductAndroidConfigRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string productCode;
        
        public ReadProductAndroidConfigRequestBody() {
        }
        
        public ReadProductAndroidConfigRequestBody(string productCode) {
            this.productCode = productCode;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ReadProductAndroidConfigResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReadProductAndroidConfigResponse", Namespace="http://tempuri.org/", Order=0)]
        public ReadProductAndroidConfigResponseBody Body;

        public ReadProductAndroidConfigResponse() {
        }
        
        public ReadProductAndroidConfigResponse(ReadProductAndroidConfigResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ReadProductAndroidConfigResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ReadProductAndroidConfigResult;
        
        public ReadProductAndroidConfigResponseBody() {
        }
        
        public ReadProductAndroidConfigResponseBody(string ReadProductAndroidConfigResult) {
            this.ReadProductAndroidConfigResult = ReadProductAndroidConfigResult;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WriteProductAndroidConfigRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WriteProductAndroidConfig", Namespace="http://tempuri.org/", Order=0)]
        public WriteProductAndroidConfigRequestBody Body;

        public WriteProductAndroidConfigRequest() {
        }
        
        public WriteProductAndroidConfigRequest(WriteProductAndroidConfigRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class WriteProductAndroidConfigRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string productCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string content;
        
        public WriteProductAndroidConfigRequestBody() {
        }
        
        public WriteProductAndroidConfigRequestBody(string productCode, string content) {
            this.productCode = productCode;
            this.content = content;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WriteProductAndroidConfigResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WriteProductAndroidConfigResponse", Namespace="http://tempuri.org/", Order=0)]
        public WriteProductAndroidConfigResponseBody Body;

        public WriteProductAndroidConfigResponse() {
        }
        
        public WriteProductAndroidConfigResponse(WriteProductAndroidConfigResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class WriteProductAndroidConfigResponseBody {
        
        public WriteProductAndroidConfigResponseBody() {
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetriveEntityObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RetriveEntityObject", Namespace="http://tempuri.org/", Order=0)]
        public RetriveEntityObjectRequestBody Body;

        public RetriveEntityObjectRequest() {
        }
        
        public RetriveEntityObjectRequest(RetriveEntityObjectRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class RetriveEntityObjectRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string checkSum;
        
        public RetriveEntityObjectRequestBody() {
        }
        
        public RetriveEntityObjectRequestBody(string checkSum) {
            this.checkSum = checkSum;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetriveEntityObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RetriveEntityObjectResponse", Namespace="http://tempuri.org/", Order=0)]
        public RetriveEntityObjectResponseBody Body;

        public RetriveEntityObjectResponse() {
        }
        
        public RetriveEntityObjectResponse(RetriveEntityObjectResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class RetriveEntityObjectResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string RetriveEntityObjectResult;
        
        public RetriveEntityObjectResponseBody() {
        }
        
        public RetriveEntityObjectResponseBody(string RetriveEntityObjectResult) {
            this.RetriveEntityObjectResult = RetriveEntityObjectResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServicePageSoapClient : System.ServiceModel.ClientBase<ServicePageSoap>, ServicePageSoap {
        
        public ServicePageSoapClient() {
        }
        
        public ServicePageSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServicePageSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServicePageSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServicePageSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.CheckLoginResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.CheckLogin(Prilelix.EasyControl.prilelix9342.CheckLoginRequest request) {
            return base.Channel.CheckLogin(request);
        }
        
        public string CheckLogin(string ownerAccount, string userName, string passWord) {
            Prilelix.EasyControl.prilelix9342.CheckLoginRequest inValue = new Prilelix.EasyControl.prilelix9342.CheckLoginRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.CheckLoginRequestBody();
            inValue.Body.ownerAccount = ownerAccount;
            inValue.Body.userName = userName;
            inValue.Body.passWord = passWord;
            Prilelix.EasyControl.prilelix9342.CheckLoginResponse retVal = ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).CheckLogin(inValue);
            return retVal.Body.CheckLoginResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.GetPermissionResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.GetPermission(Prilelix.EasyControl.prilelix9342.GetPermissionRequest request) {
            return base.Channel.GetPermission(request);
        }
        
        public Prilelix.EasyControl.prilelix9342.ArrayOfString GetPermission(string productCode, long userId) {
            Prilelix.EasyControl.prilelix9342.GetPermissionRequest inValue = new Prilelix.EasyControl.prilelix9342.GetPermissionRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.GetPermissionRequestBody();
            inValue.Body.productCode = productCode;
            inValue.Body.userId = userId;
            Prilelix.EasyControl.prilelix9342.GetPermissionResponse retVal = ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).GetPermission(inValue);
            return retVal.Body.GetPermissionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.GetButtonStatusResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.GetButtonStatus(Prilelix.EasyControl.prilelix9342.GetButtonStatusRequest request) {
            return base.Channel.GetButtonStatus(request);
        }
        
        public Prilelix.EasyControl.prilelix9342.ArrayOfString GetButtonStatus(string productCode) {
            Prilelix.EasyControl.prilelix9342.GetButtonStatusRequest inValue = new Prilelix.EasyControl.prilelix9342.GetButtonStatusRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.GetButtonStatusRequestBody();
            inValue.Body.productCode = productCode;
            Prilelix.EasyControl.prilelix9342.GetButtonStatusResponse retVal = ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).GetButtonStatus(inValue);
            return retVal.Body.GetButtonStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.GetAllScriptResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.GetAllScript(Prilelix.EasyControl.prilelix9342.GetAllScriptRequest request) {
            return base.Channel.GetAllScript(request);
        }
        
        public Prilelix.EasyControl.prilelix9342.ArrayOfString GetAllScript(string productCode) {
            Prilelix.EasyControl.prilelix9342.GetAllScriptRequest inValue = new Prilelix.EasyControl.prilelix9342.GetAllScriptRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.GetAllScriptRequestBody();
            inValue.Body.productCode = productCode;
            Prilelix.EasyControl.prilelix9342.GetAllScriptResponse retVal = ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).GetAllScript(inValue);
            return retVal.Body.GetAllScriptResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.RenameDeviceResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.RenameDevice(Prilelix.EasyControl.prilelix9342.RenameDeviceRequest request) {
            return base.Channel.RenameDevice(request);
        }
        
        public string RenameDevice(long buttonProductId, string text) {
            Prilelix.EasyControl.prilelix9342.RenameDeviceRequest inValue = new Prilelix.EasyControl.prilelix9342.RenameDeviceRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.RenameDeviceRequestBody();
            inValue.Body.buttonProductId = buttonProductId;
            inValue.Body.text = text;
            Prilelix.EasyControl.prilelix9342.RenameDeviceResponse retVal = ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).RenameDevice(inValue);
            return retVal.Body.RenameDeviceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.GetAllProductDeviceResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.GetAllProductDevice(Prilelix.EasyControl.prilelix9342.GetAllProductDeviceRequest request) {
            return base.Channel.GetAllProductDevice(request);
        }
        
        public Prilelix.EasyControl.prilelix9342.ArrayOfString GetAllProductDevice(long productId, string productCode) {
            Prilelix.EasyControl.prilelix9342.GetAllProductDeviceRequest inValue = new Prilelix.EasyControl.prilelix9342.GetAllProductDeviceRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.GetAllProductDeviceRequestBody();
            inValue.Body.productId = productId;
            inValue.Body.productCode = productCode;
            Prilelix.EasyControl.prilelix9342.GetAllProductDeviceResponse retVal = ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).GetAllProductDevice(inValue);
            return retVal.Body.GetAllProductDeviceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.CheckDCPasswordResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.CheckDCPassword(Prilelix.EasyControl.prilelix9342.CheckDCPasswordRequest request) {
            return base.Channel.CheckDCPassword(request);
        }
        
        public bool CheckDCPassword(long buttonProductId, string password) {
            Prilelix.EasyControl.prilelix9342.CheckDCPasswordRequest inValue = new Prilelix.EasyControl.prilelix9342.CheckDCPasswordRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.CheckDCPasswordRequestBody();
            inValue.Body.buttonProductId = buttonProductId;
            inValue.Body.password = password;
            Prilelix.EasyControl.prilelix9342.CheckDCPasswordResponse retVal = ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).CheckDCPassword(inValue);
            return retVal.Body.CheckDCPasswordResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.SetDCPasswordResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.SetDCPassword(Prilelix.EasyControl.prilelix9342.SetDCPasswordRequest request) {
            return base.Channel.SetDCPassword(request);
        }
        
        public void SetDCPassword(long buttonProductId, string newpassword) {
            Prilelix.EasyControl.prilelix9342.SetDCPasswordRequest inValue = new Prilelix.EasyControl.prilelix9342.SetDCPasswordRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.SetDCPasswordRequestBody();
            inValue.Body.buttonProductId = buttonProductId;
            inValue.Body.newpassword = newpassword;
            ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).SetDCPassword(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.ChangeDCPasswordResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.ChangeDCPassword(Prilelix.EasyControl.prilelix9342.ChangeDCPasswordRequest request) {
            return base.Channel.ChangeDCPassword(request);
        }
        
        public bool ChangeDCPassword(long buttonProductId, string oldpassword, string newpassword) {
            Prilelix.EasyControl.prilelix9342.ChangeDCPasswordRequest inValue = new Prilelix.EasyControl.prilelix9342.ChangeDCPasswordRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.ChangeDCPasswordRequestBody();
            inValue.Body.buttonProductId = buttonProductId;
            inValue.Body.oldpassword = oldpassword;
            inValue.Body.newpassword = newpassword;
            Prilelix.EasyControl.prilelix9342.ChangeDCPasswordResponse retVal = ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).ChangeDCPassword(inValue);
            return retVal.Body.ChangeDCPasswordResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.ReadProductIOSConfigResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.ReadProductIOSConfig(Prilelix.EasyControl.prilelix9342.ReadProductIOSConfigRequest request) {
            return base.Channel.ReadProductIOSConfig(request);
        }
        
        public string ReadProductIOSConfig(string productCode) {
            Prilelix.EasyControl.prilelix9342.ReadProductIOSConfigRequest inValue = new Prilelix.EasyControl.prilelix9342.ReadProductIOSConfigRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.ReadProductIOSConfigRequestBody();
            inValue.Body.productCode = productCode;
            Prilelix.EasyControl.prilelix9342.ReadProductIOSConfigResponse retVal = ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).ReadProductIOSConfig(inValue);
            return retVal.Body.ReadProductIOSConfigResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.WriteProductIOSConfigResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.WriteProductIOSConfig(Prilelix.EasyControl.prilelix9342.WriteProductIOSConfigRequest request) {
            return base.Channel.WriteProductIOSConfig(request);
        }
        
        public void WriteProductIOSConfig(string productCode, string content) {
            Prilelix.EasyControl.prilelix9342.WriteProductIOSConfigRequest inValue = new Prilelix.EasyControl.prilelix9342.WriteProductIOSConfigRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.WriteProductIOSConfigRequestBody();
            inValue.Body.productCode = productCode;
            inValue.Body.content = content;
            ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).WriteProductIOSConfig(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.ReadProductAndroidConfigResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.ReadProductAndroidConfig(Prilelix.EasyControl.prilelix9342.ReadProductAndroidConfigRequest request) {
            return base.Channel.ReadProductAndroidConfig(request);
        }
        
        public string ReadProductAndroidConfig(string productCode) {
            Prilelix.EasyControl.prilelix9342.ReadProductAndroidConfigRequest inValue = new Prilelix.EasyControl.prilelix9342.ReadProductAndroidConfigRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.ReadProductAndroidConfigRequestBody();
            inValue.Body.productCode = productCode;
            Prilelix.EasyControl.prilelix9342.ReadProductAndroidConfigResponse retVal = ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).ReadProductAndroidConfig(inValue);
            return retVal.Body.ReadProductAndroidConfigResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.WriteProductAndroidConfigResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.WriteProductAndroidConfig(Prilelix.EasyControl.prilelix9342.WriteProductAndroidConfigRequest request) {
            return base.Channel.WriteProductAndroidConfig(request);
        }
        
        public void WriteProductAndroidConfig(string productCode, string content) {
            Prilelix.EasyControl.prilelix9342.WriteProductAndroidConfigRequest inValue = new Prilelix.EasyControl.prilelix9342.WriteProductAndroidConfigRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.WriteProductAndroidConfigRequestBody();
            inValue.Body.productCode = productCode;
            inValue.Body.content = content;
            ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).WriteProductAndroidConfig(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Prilelix.EasyControl.prilelix9342.RetriveEntityObjectResponse Prilelix.EasyControl.prilelix9342.ServicePageSoap.RetriveEntityObject(Prilelix.EasyControl.prilelix9342.RetriveEntityObjectRequest request) {
            return base.Channel.RetriveEntityObject(request);
        }
        
        public string RetriveEntityObject(string checkSum) {
            Prilelix.EasyControl.prilelix9342.RetriveEntityObjectRequest inValue = new Prilelix.EasyControl.prilelix9342.RetriveEntityObjectRequest();
            inValue.Body = new Prilelix.EasyControl.prilelix9342.RetriveEntityObjectRequestBody();
            inValue.Body.checkSum = checkSum;
            Prilelix.EasyControl.prilelix9342.RetriveEntityObjectResponse retVal = ((Prilelix.EasyControl.prilelix9342.ServicePageSoap)(this)).RetriveEntityObject(inValue);
            return retVal.Body.RetriveEntityObjectResult;
        }
    }
}
