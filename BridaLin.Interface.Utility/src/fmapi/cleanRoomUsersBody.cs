namespace BridaLin.Interface.Utility.fmapi
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class cleanRoomUsersBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int roomId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string @operator;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string appBackNotify;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string keyCode;

        public cleanRoomUsersBody() {
        }

        public cleanRoomUsersBody(int roomId, string @operator, string appBackNotify, string keyCode) {
            this.roomId = roomId;
            this.@operator = @operator;
            this.appBackNotify = appBackNotify;
            this.keyCode = keyCode;
        }
    }
}
