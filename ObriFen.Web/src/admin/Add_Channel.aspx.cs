/*
 * Admin page that adds a channel record and, for internal channels, creates a directory for it.
 * Page_Load sends visitors without an admin session to Default.aspx and, on the first request
 * only, registers the client function CallServer and binds the client-side handlers the form uses.
 * chnAdd_Click builds a Velvilix_channel from the form: the internal branch takes three template
 * paths from the request and, after a successful insert, passes a map of template files to
 * CreateChannelDir, while the external branch stores a link URL instead. The callback pair checks
 * that a name is unused: RaiseCallbackEvent writes result and GetCallbackResult returns it within
 * the same callback.
 */
using System;
using ObriFen.Common;
using ObriFen.DBUtility;
using ObriFen.BLL;
using ObriFen.Model;
using System.Web.UI;
using System.Collections.Generic;
using System.Collections;

namespace ObriFen.Web.admin
{
    public partial class Add_Channel : Page,ICallbackEventHandler
    {

        /// <summary>
        /// Reply for the current client callback: "ok" when no channel has the requested name, "no"
        /// when one does; null until RaiseCallbackEvent has run in this request.
        /// </summary>
        public  string result;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["admin"] == null)
            {
                ObriFen.Common.alert.RedirectUrl("Default.aspx");
            }
            if (!this.Page.IsPostBack)
            {
                // Script that posts arg to this page as a callback and hands the reply and context
                // to the client function RecServer.
                string cbReference = this.Page.ClientScript.GetCallbackEventReference(this, "arg", "RecServer", "context");

                // Wrapped as CallServer(arg,context) so page script can start the name check; it
                // is registered under the key CallServer only when the page is not a postback.
                string callbackScript = "function CallServer(arg,context){" + cbReference + ";}";
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "CallServer", callbackScript, true);

                WebUtility.WebControlOnblur(this.channelName);
                WebUtility.WebControlOnblur(this.channelShortName);
                WebUtility.WebControlOnblur(this.chnDir);
                WebUtility.WebControlOnblur(this.linkUrl);
                //给按钮事件绑定JS函数，点击后进行提示

                //取消

                chnCancel.Attributes.Add("onclick", " return cannel();");
                //添加
                chnAdd.Attributes.Add("onclick", "return checkSubmit()");
                //栏目类型下拉选择处理

                channelType.Attributes.Add("onchange", "onChangeFun(this.options[this.selectedIndex].value)");

                //增加内部外部单选按钮处理事件;
                channelIn.Attributes.Add("onclick", "onChangeType(this.value)");
                channelOut.Attributes.Add("onclick", "onChangeType(this.value)");
                //客户端栏目名称chnName自动填写栏目拼音缩写 chnShortName
                channelName.Attributes.Add("onblur", "LookUpName()");
                chnDir.Attributes.Add("onblur", "checkDir(this.value)");
            }

        }

        /// <summary>
        /// Nothing is saved unless both the channel name and the directory are filled in, and no
        /// message is shown otherwise.
        /// </summary>
        protected void chnAdd_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.channelName.Text.ToString()) && !string.IsNullOrEmpty(this.chnDir.Text.ToString()))
            {
                ObriFen.Model.Velvilix_channel channelInfo;
                if (channelIn.Checked)
                {
                    // Template paths come straight from the request, with an empty string when a
                    // field is missing.
                    channelInfo = new Velvilix_channel(WebUtility.InputText(this.channelName.Text, this.channelName.Text.Length),
                    WebUtility.InputText(this.channelShortName.Text, this.channelShortName.Text.Length),
                    int.Parse(this.channelType.SelectedValue),
                    isOpen.Checked,
                    WebUtility.InputText(this.channelNote.Text, this.channelNote.Text.Length),
                    WebUtility.InputText(this.chnDir.Text, this.chnDir.Text.Length),
                    string.IsNullOrEmpty(Request["chndefTep"]) ? string.Empty : Request["chndefTep"],
                    string.IsNullOrEmpty(Request["chnlstTep"]) ? string.Empty : Request["chnlstTep"],
                    string.IsNullOrEmpty(Request["chncntTep"]) ? string.Empty : Request["chncntTep"]);

                    // AddChannel returns a number; any non-zero value counts as success, and "in"
                    // marks an internal channel.
                    bool i = new ObriFen.BLL.VelvilixChannel().AddChannel(channelInfo, "in") != 0;
                    //添加新栏目及文件
                    if (i)
                    {
                        // hb maps each template's physical path to its bare file name, the text
                        // after the last '/'. For "/tpl/list.htm" the value is "list.htm"; with no
                        // '/', LastIndexOf gives -1, so the whole string is kept.
                        ChannelDirectoryFileInfo cdni = new ChannelDirectoryFileInfo();
                        Hashtable hb = new Hashtable();
                        // ThreadAbortException, raised when a response is ended or redirected,
                        // passes the filter below untouched; any other error is rethrown as a
                        // plain Exception carrying only its message, without the original type and
                        // stack trace.
                        try
                        {
                            //文件列表
                            if (channelType.SelectedValue.Equals("0"))
                            {
                                // Channel type "0" registers every template that was supplied.
                                // Hashtable.Add throws ArgumentException if two fields name the
                                // same file, and the catch below rewraps it.
                                if (!string.IsNullOrEmpty(Request["chndefTep"]))
                                {
                                    hb.Add(Server.MapPath(Request["chndefTep"]), 
                                        Request["chndefTep"].Substring(Request["chndefTep"].LastIndexOf("/") + 1));
                                }
                                if (!string.IsNullOrEmpty(Request["chnlstTep"]))
                                {
                                    hb.Add(Server.MapPath(Request["chnlstTep"]), 
                                        Request["chnlstTep"].Substring(Request["chnlstTep"].LastIndexOf("/") + 1));
                                }
                                if (!string.IsNullOrEmpty(Request["chncntTep"]))
                                {
                                    hb.Add(Server.MapPath(Request["chncntTep"]), 
                                        Request["chncntTep"].Substring(Request["chncntTep"].LastIndexOf("/") + 1));
                                }
                            }
                            else
                            {
                                // Every other channel type registers only the default template.
                                if (!string.IsNullOrEmpty(Request["chndefTep"]))
                                {
                                    if (!hb.ContainsKey(Request["chndefTep"]))
                                    {
                                        hb.Add(Server.MapPath(Request["chndefTep"]), 
                                            Request["chndefTep"].Substring(Request["chndefTep"].LastIndexOf("/") + 1));
                                    }
                                }
                            }
                            // The directory is the site root plus the raw chnDir text, not the
                            // InputText value stored in the record. The channel row already exists
                            // at this point; when this returns false, no message is shown.
                            if (cdni.CreateChannelDir(Server.MapPath("~/") + chnDir.Text, hb))
                            {
                                ObriFen.Common.alert.showAndGo("添加成功！", "Add_Channel.aspx");
                            }
                        }
                        catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
                        {
                            throw new Exception(ex.Message);
                        }
                    }
                }
                else
                {
                    // External channels are filled through properties instead of the constructor,
                    // carry linkUrl and no template paths, and are added with "out".
                    channelInfo = new Velvilix_channel();
                    channelInfo.channelName = WebUtility.InputText(this.channelName.Text, this.channelName.Text.Length);
                    channelInfo.channelShortNam = WebUtility.InputText(this.channelShortName.Text, this.channelShortName.Text.Length);
                    channelInfo.channelType = int.Parse(this.channelType.SelectedValue);
                    channelInfo.isOpen = isOpen.Checked;
                    channelInfo.channelNote = WebUtility.InputText(this.channelNote.Text, this.channelNote.Text.Length);
                    channelInfo.channelDir = WebUtility.InputText(this.chnDir.Text, this.chnDir.Text.Length);
                    channelInfo.linkUrl = WebUtility.InputText(this.linkUrl.Text, this.linkUrl.Text.Length);

                    bool i = new ObriFen.BLL.VelvilixChannel().AddChannel(channelInfo, "out") != 0;
                    if (i)
                    {
                        ObriFen.Common.alert.showAndGo("添加成功！", "Add_Channel.aspx");
                    }
                }
            }
        }


        public string GetCallbackResult()
        {
            return result;
        }
        
        /// <summary>
        /// Loads every channel and sets result to "no" on the first whose name equals eventArgument
        /// exactly (ordinal, case-sensitive); with no match or no channels, result stays "ok".
        /// </summary>
        public void RaiseCallbackEvent(string eventArgument)
        {
            ObriFen.BLL.VelvilixChannel s1bll = new ObriFen.BLL.VelvilixChannel();
            IList<ObriFen.Model.Velvilix_channel> listInfo = new List<ObriFen.Model.Velvilix_channel>();
            listInfo = s1bll.GetAllChannelInfo();
            result = "ok";
            foreach (ObriFen.Model.Velvilix_channel info in listInfo)
            {
                if (info.channelName == eventArgument.ToString())
                {
                    result = "no";
                    break;
                }
            }
        }
    }
}
