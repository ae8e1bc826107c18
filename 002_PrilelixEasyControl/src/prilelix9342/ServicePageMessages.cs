namespace Prilelix.EasyControl.prilelix9342 {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://tempuri.org/", ItemName="string")]
    [System.SerializableAttribute()]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CheckLoginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckLogin", Namespace="http://tempuri.org/", Order=0)]
        public CheckLoginRequestBody Body;

        public CheckLoginRequest() {
        }
        
        public CheckLoginRequest(CheckLoginRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CheckLoginRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ownerAccount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string userName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string passWord;
        
        public CheckLoginRequestBody() {
        }
        
        public CheckLoginRequestBody(string ownerAccount, string userName, string passWord) {
            this.ownerAccount = ownerAccount;
            this.userName = userName;
            this.passWord = passWord;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CheckLoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckLoginResponse", Namespace="http://tempuri.org/", Order=0)]
        public CheckLoginResponseBody Body;

        public CheckLoginResponse() {
        }
        
        public CheckLoginResponse(CheckLoginResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CheckLoginResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CheckLoginResult;
        
        public CheckLoginResponseBody() {
        }
        
        public CheckLoginResponseBody(string CheckLoginResult) {
            this.CheckLoginResult = CheckLoginResult;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetPermissionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPermission", Namespace="http://tempuri.org/", Order=0)]
        public GetPermissionRequestBody Body;

        public GetPermissionRequest() {
        }
        
        public GetPermissionRequest(GetPermissionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetPermissionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string productCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long userId;
        
        public GetPermissionRequestBody() {
        }
        
        public GetPermissionRequestBody(string productCode, long userId) {
            this.productCode = productCode;
            this.userId = userId;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetPermissionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPermissionResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetPermissionResponseBody Body;

        public GetPermissionResponse() {
        }
        
        public GetPermissionResponse(GetPermissionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetPermissionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Prilelix.EasyControl.prilelix9342.ArrayOfString GetPermissionResult;
        
        public GetPermissionResponseBody() {
        }
        
        public GetPermissionResponseBody(Prilelix.EasyControl.prilelix9342.ArrayOfString GetPermissionResult) {
            this.GetPermissionResult = GetPermissionResult;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetButtonStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetButtonStatus", Namespace="http://tempuri.org/", Order=0)]
        public GetButtonStatusRequestBody Body;

        public GetButtonStatusRequest() {
        }
        
        public GetButtonStatusRequest(GetButtonStatusRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetButtonStatusRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string productCode;
        
        public GetButtonStatusRequestBody() {
        }
        
        public GetButtonStatusRequestBody(string productCode) {
            this.productCode = productCode;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetButtonStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetButtonStatusResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetButtonStatusResponseBody Body;

        public GetButtonStatusResponse() {
        }
        
        public GetButtonStatusResponse(GetButtonStatusResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetButtonStatusResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Prilelix.EasyControl.prilelix9342.ArrayOfString GetButtonStatusResult;
        
        public GetButtonStatusResponseBody() {
        }
        
        public GetButtonStatusResponseBody(Prilelix.EasyControl.prilelix9342.ArrayOfString GetButtonStatusResult) {
            this.GetButtonStatusResult = GetButtonStatusResult;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetAllScriptRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllScript", Namespace="http://tempuri.org/", Order=0)]
        public GetAllScriptRequestBody Body;

        public GetAllScriptRequest() {
        }
        
        public GetAllScriptRequest(GetAllScriptRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetAllScriptRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string productCode;
        
        public GetAllScriptRequestBody() {
        }
        
        public GetAllScriptRequestBody(string productCode) {
            this.productCode = productCode;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetAllScriptResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllScriptResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetAllScriptResponseBody Body;

        public GetAllScriptResponse() {
        }
        
        public GetAllScriptResponse(GetAllScriptResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetAllScriptResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Prilelix.EasyControl.prilelix9342.ArrayOfString GetAllScriptResult;
        
        public GetAllScriptResponseBody() {
        }
        
        public GetAllScriptResponseBody(Prilelix.EasyControl.prilelix9342.ArrayOfString GetAllScriptResult) {
            this.GetAllScriptResult = GetAllScriptResult;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RenameDeviceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RenameDevice", Namespace="http://tempuri.org/", Order=0)]
        public RenameDeviceRequestBody Body;

        public RenameDeviceRequest() {
        }
        
        public RenameDeviceRequest(RenameDeviceRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class RenameDeviceRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long buttonProductId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string text;
        
        public RenameDeviceRequestBody() {
        }
        
        public RenameDeviceRequestBody(long buttonProductId, string text) {
            this.buttonProductId = buttonProductId;
            this.text = text;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RenameDeviceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RenameDeviceResponse", Namespace="http://tempuri.org/", Order=0)]
        public RenameDeviceResponseBody Body;

        public RenameDeviceResponse() {
        }
        
        public RenameDeviceResponse(RenameDeviceResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class RenameDeviceResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string RenameDeviceResult;
        
        public RenameDeviceResponseBody() {
        }
        
        public RenameDeviceResponseBody(string RenameDeviceResult) {
            this.RenameDeviceResult = RenameDeviceResult;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetAllProductDeviceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllProductDevice", Namespace="http://tempuri.org/", Order=0)]
        public GetAllProductDeviceRequestBody Body;

        public GetAllProductDeviceRequest() {
        }
        
        public GetAllProductDeviceRequest(GetAllProductDeviceRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetAllProductDeviceRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long productId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string productCode;
        
        public GetAllProductDeviceRequestBody() {
        }
        
        public GetAllProductDeviceRequestBody(long productId, string productCode) {
            this.productId = productId;
            this.productCode = productCode;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetAllProductDeviceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllProductDeviceResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetAllProductDeviceResponseBody Body;

        public GetAllProductDeviceResponse() {
        }
        
        public GetAllProductDeviceResponse(GetAllProductDeviceResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetAllProductDeviceResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Prilelix.EasyControl.prilelix9342.ArrayOfString GetAllProductDeviceResult;
        
        public GetAllProductDeviceResponseBody() {
        }
        
        public GetAllProductDeviceResponseBody(Prilelix.EasyControl.prilelix9342.ArrayOfString GetAllProductDeviceResult) {
            this.GetAllProductDeviceResult = GetAllProductDeviceResult;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CheckDCPasswordRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckDCPassword", Namespace="http://tempuri.org/", Order=0)]
        public CheckDCPasswordRequestBody Body;

        public CheckDCPasswordRequest() {
        }
        
        public CheckDCPasswordRequest(CheckDCPasswordRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CheckDCPasswordRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long buttonProductId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        
        public CheckDCPasswordRequestBody() {
        }
        
        public CheckDCPasswordRequestBody(long buttonProductId, string password) {
            this.buttonProductId = buttonProductId;
            this.password = password;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CheckDCPasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckDCPasswordResponse", Namespace="http://tempuri.org/", Order=0)]
        public CheckDCPasswordResponseBody Body;

        public CheckDCPasswordResponse() {
        }
        
        public CheckDCPasswordResponse(CheckDCPasswordResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CheckDCPasswordResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool CheckDCPasswordResult;
        
        public CheckDCPasswordResponseBody() {
        }
        
        public CheckDCPasswordResponseBody(bool CheckDCPasswordResult) {
            this.CheckDCPasswordResult = CheckDCPasswordResult;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SetDCPasswordRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetDCPassword", Namespace="http://tempuri.org/", Order=0)]
        public SetDCPasswordRequestBody Body;

        public SetDCPasswordRequest() {
        }
        
        public SetDCPasswordRequest(SetDCPasswordRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class SetDCPasswordRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long buttonProductId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string newpassword;
        
        public SetDCPasswordRequestBody() {
        }
        
        public SetDCPasswordRequestBody(long buttonProductId, string newpassword) {
            this.buttonProductId = buttonProductId;
            this.newpassword = newpassword;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SetDCPasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetDCPasswordResponse", Namespace="http://tempuri.org/", Order=0)]
        public SetDCPasswordResponseBody Body;

        public SetDCPasswordResponse() {
        }
        
        public SetDCPasswordResponse(SetDCPasswordResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class SetDCPasswordResponseBody {
        
        public SetDCPasswordResponseBody() {
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ChangeDCPasswordRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ChangeDCPassword", Namespace="http://tempuri.org/", Order=0)]
        public ChangeDCPasswordRequestBody Body;

        public ChangeDCPasswordRequest() {
        }
        
        public ChangeDCPasswordRequest(ChangeDCPasswordRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ChangeDCPasswordRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long buttonProductId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string oldpassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string newpassword;
        
        public ChangeDCPasswordRequestBody() {
        }
        
        public ChangeDCPasswordRequestBody(long buttonProductId, string oldpassword, string newpassword) {
            this.buttonProductId = buttonProductId;
            this.oldpassword = oldpassword;
            this.newpassword = newpassword;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ChangeDCPasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ChangeDCPasswordResponse", Namespace="http://tempuri.org/", Order=0)]
        public ChangeDCPasswordResponseBody Body;

        public ChangeDCPasswordResponse() {
        }
        
        public ChangeDCPasswordResponse(ChangeDCPasswordResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ChangeDCPasswordResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool ChangeDCPasswordResult;
        
        public ChangeDCPasswordResponseBody() {
        }
        
        public ChangeDCPasswordResponseBody(bool ChangeDCPasswordResult) {
            this.ChangeDCPasswordResult = ChangeDCPasswordResult;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ReadProductIOSConfigRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReadProductIOSConfig", Namespace="http://tempuri.org/", Order=0)]
        public ReadProductIOSConfigRequestBody Body;

        public ReadProductIOSConfigRequest() {
        }
        
        public ReadProductIOSConfigRequest(ReadProductIOSConfigRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ReadProductIOSConfigRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string productCode;
        
        public ReadProductIOSConfigRequestBody() {
        }
        
        public ReadProductIOSConfigRequestBody(string productCode) {
            this.productCode = productCode;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ReadProductIOSConfigResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReadProductIOSConfigResponse", Namespace="http://tempuri.org/", Order=0)]
        public ReadProductIOSConfigResponseBody Body;

        public ReadProductIOSConfigResponse() {
        }
        
        public ReadProductIOSConfigResponse(ReadProductIOSConfigResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ReadProductIOSConfigResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ReadProductIOSConfigResult;
        
        public ReadProductIOSConfigResponseBody() {
        }
        
        public ReadProductIOSConfigResponseBody(string ReadProductIOSConfigResult) {
            this.ReadProductIOSConfigResult = ReadProductIOSConfigResult;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WriteProductIOSConfigRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WriteProductIOSConfig", Namespace="http://tempuri.org/", Order=0)]
        public WriteProductIOSConfigRequestBody Body;

        public WriteProductIOSConfigRequest() {
        }
        
        public WriteProductIOSConfigRequest(WriteProductIOSConfigRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class WriteProductIOSConfigRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string productCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string content;
        
        public WriteProductIOSConfigRequestBody() {
        }
        
        public WriteProductIOSConfigRequestBody(string productCode, string content) {
            this.productCode = productCode;
            this.content = content;
        }
    }
}
