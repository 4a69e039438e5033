/*
 * Lazily creates one shared instance per service type T and sets the base address that its derived
 * services put in front of their API routes. Fields of a generic class are static per closed type,
 * so each service type keeps its own instance and address. Instance must run for a type before
 * that type's methods are called, and a dto with Reset true makes the lookup run again.
 */
using System;
using BridaLin.Common.Utility;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.Interface.Utility
{
    public class CSharpSingletion<T> where T : class, new()
    {
        //定义一个静态变量来保存类的实例
        private static T _instance;

        /// <summary>
        /// Starts empty, so calls made before Instance has set it build addresses from their route
        /// alone.
        /// </summary>
        protected static string _serviceAddr = string.Empty;

        //定义一个标识确保线程同步
        private static readonly object syslock = new object();

        public static T Instance(BidInfoDto dto)
        {
            if (dto.Reset == true)
            {
                lock (syslock)
                {
                    _instance = null;
                }
            }
            // 当第一个线程运行到这里时，此时会对locker对象 "加锁"，
            // 当第二个线程运行到这里时，首先会判断 lock (syslock) 中的对象是否已被锁，
            // 若此时第一个线程没执行完，那么 lock (syslock) 中的对象已被锁，
            // 此时第二个线程会等待，直到前面的锁释放，此时第一个线程"解锁"lock (syslock) 中的对象；
            // 当第一个线程执行完后释放了lock (syslock)，那么第二个线程就开始执行lock (syslock) ，以此类推 
            //业务层对象(单例模式双重锁)
            if (_instance == null)
            {
                lock (syslock)
                {
                    if (_instance == null)
                    {
                        var instance = new T();
                        var BidOpeningSite = OprateIniHelper.Read("TenderUrl");
                        var tenderServiceAddr = BidOpeningSite + "GetBidSectionInfo";
                        // Asks the TenderUrl site for the section named by dto.SectionSourceID;
                        // the request is made only while a new instance is being created.
                        var bid = HttpClientHelper.Get<BidOpeningSiteDto, string>(tenderServiceAddr, dto.SectionSourceID);
                        // With no answer or no tenderProjectCode, the instance is still cached,
                        // with an empty address, so later calls skip this lookup until a Reset.
                        if(bid == null || string.IsNullOrEmpty(bid.tenderProjectCode))
                        {
                            _serviceAddr = string.Empty;
                            _instance = instance;
                            return _instance;
                        }
                        _serviceAddr = ServiceConfig.ToolAzureAddr;
                        // When BidOpeningSite is 1, the ApiServiceForMainUrl part of the
                        // configured address is swapped for ApiServiceForAHTGUrl; any other value
                        // keeps the configured address.
                        if (bid.BidOpeningSite == 1)
                        {
                            _serviceAddr = _serviceAddr.Replace("ApiServiceForMainUrl", "ApiServiceForAHTGUrl"); ;
                        }
                        _instance = instance;
                    }
                }
            }
            return _instance;
        }
    }
}
