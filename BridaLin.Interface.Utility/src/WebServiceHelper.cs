/*
 * Calls SOAP services at run time without a prebuilt proxy, and posts a fixed body to a URL.
 * InvokeWebservice downloads the service's WSDL, generates a client class from it with CodeDom,
 * compiles it in memory and invokes the named method by reflection. Any failure there becomes a
 * null result with the reason in Msg. PostWebMethod sends one POST and hands back the open
 * response stream, or the boxed integer 0 on failure.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Web.Services.Description;
using System.Xml.Serialization;
using System.CodeDom;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;

namespace BridaLin.Interface.Utility
{
    public class WebServiceHelper
    {

        ///   <summary> 
        ///   动态调用web service 
        ///   </summary> 
        ///   <param name="url">URL</param> 
        ///   <param name="classname">类名</param> 
        ///   <param name="methodname">方法名</param> 
        ///   <param name="args">参数</param> 
        ///   <returns>结果</returns> 
        public static object InvokeWebservice(string url, string @namespace, string classname, string methodname, object[] args,out string Msg)
        {
            Msg = "";
            // A blank URL is reported through Msg before any network access. The message text
            // refers to a missing config entry.
            if (string.IsNullOrWhiteSpace(url))
            {
                Msg = "Appconfig中未找到ToolServiceUrl项！";
                return null;
            }
            try
            {

                ServiceDescription sd;
                using (WebClient wc = new WebClient())
                using (Stream stream = wc.OpenRead(url + "?WSDL"))
                {
                    sd = ServiceDescription.Read(stream);
                }

                ServiceDescriptionImporter sdi = new ServiceDescriptionImporter();
 
                sdi.AddServiceDescription(sd, "", "");

                CodeNamespace cn = new CodeNamespace(@namespace);

                CodeCompileUnit ccu = new CodeCompileUnit();

                ccu.Namespaces.Add(cn);

                // Generates the proxy types into cn, so the class to look up later is named
                // @namespace.classname.
                sdi.Import(cn, ccu);

                CSharpCodeProvider icc = new CSharpCodeProvider();

                ICodeCompiler icc2 = icc.CreateCompiler();


                System.CodeDom.Compiler.CompilerParameters cplist = new System.CodeDom.Compiler.CompilerParameters();

                cplist.GenerateExecutable = false;

                cplist.GenerateInMemory = true;

                cplist.ReferencedAssemblies.Add("System.dll");

                cplist.ReferencedAssemblies.Add("System.XML.dll");

                cplist.ReferencedAssemblies.Add("System.Web.Services.dll");

                cplist.ReferencedAssemblies.Add("System.Data.dll");

                // Compiles the generated code against only the four listed framework assemblies,
                // straight into memory with no output file.
                System.CodeDom.Compiler.CompilerResults cr = icc2.CompileAssemblyFromDom(cplist, ccu);

                if (cr.Errors.HasErrors)
                {

                    System.Text.StringBuilder sb = new StringBuilder();

                    foreach (System.CodeDom.Compiler.CompilerError ce in cr.Errors)
                    {
                        sb.Append(ce.ToString());
                        sb.Append(System.Environment.NewLine);
                    }

                    // Compiler errors are joined one per line and thrown. The catch below copies
                    // them into Msg, since this exception has no inner exception.
                    throw new Exception(sb.ToString());

                }

                System.Reflection.Assembly assembly = cr.CompiledAssembly;

                // The lookup ignores case and throws when the type is missing, and that error also
                // ends up in Msg.
                Type t = assembly.GetType(@namespace + "." + classname, true, true);

                object obj = Activator.CreateInstance(t);

                // GetMethod matches a public method by name only. If none matches, it returns null
                // and Invoke throws. An overloaded name throws AmbiguousMatchException.
                System.Reflection.MethodInfo mi = t.GetMethod(methodname);

                return mi.Invoke(obj, args);

            }
            catch (Exception ex)
            {
                // Invoke wraps errors raised inside the called method in
                // TargetInvocationException, so the inner message is used when present.
                Msg = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                
            }
            return null;
        }


        ///   <summary>   
        ///   无参数POST、返回Stream   
        ///   </summary>   
        ///   <param   name="url">URL</param>   
        ///   <returns></returns>   
        public static object PostWebMethod(string url)
        {
            try
            {

                System.Net.HttpWebRequest httpWeb = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(System.Uri.EscapeUriString(url));
                try
                {

                    httpWeb.Method = "POST";
                    // 600000 ms sets a ten-minute limit on GetRequestStream and GetResponse.
                    httpWeb.Timeout = 600000;
                    // Sends the body without first waiting for a 100-Continue reply.
                    httpWeb.ServicePoint.Expect100Continue = false;
                    // Adds a Range header starting at byte 0, which requests the content from its
                    // beginning.
                    httpWeb.AddRange(0);
                    using (Stream stream = httpWeb.GetRequestStream())
                    {
                        string body = "attId=222";
                        byte[] bytes = Encoding.ASCII.GetBytes(body);
                        stream.Write(bytes, 0, bytes.Length);
                    }
                    System.Net.WebResponse webResponse = httpWeb.GetResponse();

                    Stream stream2 = webResponse.GetResponseStream();

                    // The response stream is returned still open, and closing it is left to the
                    // caller.
                    return stream2;

                }
                catch
                {
                    httpWeb.Abort();
                    httpWeb = null;
                    // The inner catch aborts the request before rethrowing. The outer catch then
                    // turns any exception into 0, so callers must check the returned type instead
                    // of assuming a Stream.
                    throw;
                }


            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
