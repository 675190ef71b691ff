namespace K_ESCOMPASS_CLIENT.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfAnyType xmlns:xsi=\"http://" +
            "www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchem" +
            "a\">\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:" +
            "double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">126</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">60</anyTy" +
            "pe>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:doub" +
            "le\">42</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:" +
            "type=\"xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">60</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:double\">35</anyType>\r\n  <anyType xsi:type=\"xsd:double\">35<" +
            "/anyType>\r\n  <anyType xsi:type=\"xsd:double\">35</anyType>\r\n  <anyType xsi:type=\"xsd:" +
            "double\">35</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xs" +
            "i:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  " +
            "<anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</an" +
            "yType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <anyType xsi:type=\"xsd:dou" +
            "ble\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyT" +
            "ype xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">60</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:double\">46</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40" +
            "</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd" +
            ":double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">35</anyType>\r\n  <anyType xsi" +
            ":type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <a" +
            "nyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">60" +
            "</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:d" +
            "ouble\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyT" +
            "ype xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>" +
            "\r\n  <anyType xsi:type=\"xsd:double\">80</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100<" +
            "/anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <anyType xsi:type=\"xsd:do" +
            "uble\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:double\">65</anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <anyTy" +
            "pe xsi:type=\"xsd:double\">30</anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n" +
            "  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</any" +
            "Type>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <anyType xsi:type=\"xsd:double" +
            "\">65</anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <anyType xsi:type=\"x" +
            "sd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xs" +
            "i:type=\"xsd:double\">80</anyType>\r\n  <anyType xsi:type=\"xsd:double\">150</anyType>\r\n  <a" +
            "nyType xsi:type=\"xsd:double\">65</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyTy" +
            "pe>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">" +
            "100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"x" +
            "sd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xs" +
            "i:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">80</anyType>\r\n  <an" +
            "yType xsi:type=\"xsd:double\">101</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyTyp" +
            "e>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">10" +
            "0</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:d" +
            "ouble\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:double\">20</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</any" +
            "Type>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\"" +
            ">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xs" +
            "d:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <anyType xsi" +
            ":type=\"xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <any" +
            "Type xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>" +
            "\r\n  <anyType xsi:type=\"xsd:double\">35</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</a" +
            "nyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:doubl" +
            "e\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"" +
            "xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xs" +
            "i:type=\"xsd:double\">150</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  " +
            "<anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyTy" +
            "pe>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">" +
            "40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:" +
            "double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</any" +
            "Type>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\"" +
            ">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xs" +
            "d:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi" +
            ":type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <any" +
            "Type xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>" +
            "\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</a" +
            "nyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:doubl" +
            "e\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"" +
            "xsd:double\">80</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xs" +
            "i:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">150</anyType>\r\n  <a" +
            "nyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</" +
            "anyType>\r\n  <anyType xsi:type=\"xsd:double\">198</anyType>\r\n  <anyType xsi:type=\"xsd:dou" +
            "ble\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</any" +
            "Type>\r\n  <anyType xsi:type=\"xsd:double\">46</anyType>\r\n  <anyType xsi:type=\"xsd:double\"" +
            ">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xs" +
            "d:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi" +
            ":type=\"xsd:double\">65</anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <any" +
            "Type xsi:type=\"xsd:double\">80</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>" +
            "\r\n  <anyType xsi:type=\"xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">60</a" +
            "nyType>\r\n  <anyType xsi:type=\"xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double" +
            "\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">150</anyType>\r\n  <anyType xsi:type=\"" +
            "xsd:double\">150</anyType>\r\n  <anyType xsi:type=\"xsd:double\">150</anyType>\r\n  <anyType " +
            "xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  " +
            "<anyType xsi:type=\"xsd:double\">33</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyT" +
            "ype>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double" +
            "\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=" +
            "\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType" +
            " xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n" +
            "  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</" +
            "anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:dou" +
            "ble\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type" +
            "=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:double\">30</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">46</an" +
            "yType>\r\n  <anyType xsi:type=\"xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:doubl" +
            "e\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type" +
            "=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n" +
            "  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</a" +
            "nyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:doubl" +
            "e\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=" +
            "\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType x" +
            "si:type=\"xsd:double\">48</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <an" +
            "yType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">30</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100" +
            "</anyType>\r\n  <anyType xsi:type=\"xsd:double\">150</anyType>\r\n  <anyType xsi:type=\"xsd:d" +
            "ouble\">36</anyType>\r\n  <anyType xsi:type=\"xsd:double\">60</anyType>\r\n  <anyType xsi:ty" +
            "pe=\"xsd:double\">65</anyType>\r\n  <anyType xsi:type=\"xsd:double\">30</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">198</an" +
            "yType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:doubl" +
            "e\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">46</anyType>\r\n  <anyType xsi:type=" +
            "\"xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType x" +
            "si:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <an" +
            "yType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:double\">101</anyType>\r\n  <anyType xsi:type=\"xsd:double\">52" +
            "</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:do" +
            "uble\">50</anyType>\r\n  <anyType xsi:type=\"xsd:double\">50</anyType>\r\n  <anyType xsi:typ" +
            "e=\"xsd:double\">30</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType" +
            " xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <" +
            "anyType xsi:type=\"xsd:double\">30</anyType>\r\n  <anyType xsi:type=\"xsd:double\">30</anyTyp" +
            "e>\r\n  <anyType xsi:type=\"xsd:double\">30</anyType>\r\n  <anyType xsi:type=\"xsd:double\">30" +
            "</anyType>\r\n  <anyType xsi:type=\"xsd:double\">30</anyType>\r\n  <anyType xsi:type=\"xsd:do" +
            "uble\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">60</anyType>\r\n  <anyType xsi:typ" +
            "e=\"xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <anyType" +
            " xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</a" +
            "nyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:doubl" +
            "e\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type" +
            "=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n" +
            "  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</a" +
            "nyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:doubl" +
            "e\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type" +
            "=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyTyp" +
            "e xsi:type=\"xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">60</anyType>\r\n  " +
            "<anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">30</anyTy" +
            "pe>\r\n  <anyType xsi:type=\"xsd:double\">103</anyType>\r\n  <anyType xsi:type=\"xsd:double\"" +
            ">103</anyType>\r\n  <anyType xsi:type=\"xsd:double\">95</anyType>\r\n  <anyType xsi:type=\"xs" +
            "d:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:" +
            "type=\"xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">60</anyType>\r\n  <anyT" +
            "ype xsi:type=\"xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n " +
            " <anyType xsi:type=\"xsd:double\">20</anyType>\r\n  <anyType xsi:type=\"xsd:double\">36</any" +
            "Type>\r\n  <anyType xsi:type=\"xsd:double\">126</anyType>\r\n  <anyType xsi:type=\"xsd:double" +
            "\">126</anyType>\r\n  <anyType xsi:type=\"xsd:double\">20</anyType>\r\n  <anyType xsi:type=\"" +
            "xsd:double\">40</anyType>\r\n  <anyType xsi:type=\"xsd:double\">40</anyType>\r\n  <anyType xs" +
            "i:type=\"xsd:double\">60</anyType>\r\n  <anyType xsi:type=\"xsd:double\">150</anyType>\r\n  <a" +
            "nyType xsi:type=\"xsd:double\">100</anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType" +
            ">\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n  <anyType xsi:type=\"xsd:double\">65<" +
            "/anyType>\r\n  <anyType xsi:type=\"xsd:double\">65</anyType>\r\n</ArrayOfAnyType>")]
        public global::System.Collections.ArrayList DEF_SPREAD_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["DEF_SPREAD_WIDTH"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\SELVODOR_SS_2_CLIENT\\KC_SS_CLIENT")]
        public string BACKUP_FOLDER_PATH {
            get {
                return ((string)(this["BACKUP_FOLDER_PATH"]));
            }
            set {
                this["BACKUP_FOLDER_PATH"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\\\storage.example\\SystemPJ\\030_COMPASS")]
        public string COPY_TEMP_FJTPATH {
            get {
                return ((string)(this["COPY_TEMP_FJTPATH"]));
            }
            set {
                this["COPY_TEMP_FJTPATH"] = value;
            }
        }
		
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_CD_OUTPUT1 {
            get {
                return ((bool)(this["BCS_CD_OUTPUT1"]));
            }
            set {
                this["BCS_CD_OUTPUT1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_CLIENT_SERVER_VER_MESSAGE {
            get {
                return ((bool)(this["ENV_CLIENT_SERVER_VER_MESSAGE"]));
            }
            set {
                this["ENV_CLIENT_SERVER_VER_MESSAGE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LCA_TEMPLATE_PATH {
            get {
                return ((string)(this["LCA_TEMPLATE_PATH"]));
            }
            set {
                this["LCA_TEMPLATE_PATH"] = value;
            }
        }
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
    }
}
