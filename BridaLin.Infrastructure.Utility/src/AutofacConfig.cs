/*
 * Builds an Autofac container from the BLL and DAL assemblies and publishes it through
 * ServiceLocator, so later lookups through the locator depend on RunAutofac having run first.
 */
using Autofac;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Linq;
using BridaLin.Log.Utility;

namespace BridaLin.Infrastructure.Utility
{
    /// <summary>
    /// 中转站
    /// </summary>
    public class AutofacConfig
    {
        public static void RunAutofac()
        {
            try
            {
                ContainerBuilder builder = new ContainerBuilder();

                //把程序集读取到内存中
                var assemblyBLL = System.Reflection.Assembly.Load("BridaLin.BLL");
                var assemblyDAL = System.Reflection.Assembly.Load("BridaLin.DAL");

                // Registers types whose names end in "BLL" under each interface they implement, so
                // UserBLL implementing IUserBLL is returned when IUserBLL is requested.
                builder.RegisterAssemblyTypes(assemblyBLL).Where(t => t.Name.EndsWith("BLL")).AsImplementedInterfaces();        //注册对应程序集内的符合条件的构造类型
                builder.RegisterAssemblyTypes(assemblyDAL).Where(t => t.Name.EndsWith("DAL")).AsImplementedInterfaces();        //注册对应程序集内的符合条件的构造类型

                var container = builder.Build();                //创建容器
                //将创建容器的过程和参数存放到微软开发的ServiceLocator中，用于大型框架开发时考虑到服务注入扩展之需
                ServiceLocator.SetLocatorProvider(() => new Autofac.Extras.CommonServiceLocator.AutofacServiceLocator(container));
            }
            catch(Exception ex)
            {
                // Failures such as a missing assembly are only logged, so the locator provider is
                // never set and later lookups fail instead.
                LogHelper.WriteInfo("注册失败："+ex.Message);
            }
        }
    }
}
