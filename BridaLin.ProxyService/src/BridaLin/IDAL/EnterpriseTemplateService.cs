/*
 * Forwards enterprise template operations to a remote API under /api/enterprisetemplate/. Each
 * method returns HttpClientHelper.Get's result unchanged, with no local checks.
 */
using System;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
namespace BridaLin.IDAL
{
	public class EnterpriseTemplateService : IEnterpriseTemplateBLL
	{
		/// <summary>
		/// Read once per instance from ServiceConfig.ToolAzureAddr at construction.
		/// </summary>
		private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
		/// <summary>
		/// 添加实体
		/// </summary>
		public bool Insert(EnterpriseTemplateVM model)
		{
			var addr = _serviceAddr + "/api/enterprisetemplate/insert/";
			var result = HttpClientHelper.Get<bool, EnterpriseTemplateVM>(addr, model);
			return result;
		}
		/// <summary>
		/// 修改实体
		/// </summary>
		public bool Update(EnterpriseTemplateVM model)
		{
			var addr = _serviceAddr + "/api/enterprisetemplate/update/";
			var result = HttpClientHelper.Get<bool, EnterpriseTemplateVM>(addr, model);
			return result;
		}
		/// <summary>
		/// 删除实体
		/// </summary>
		public bool Delete(Guid id)
		{
			var addr = _serviceAddr + "/api/enterprisetemplate/delete/";
			var result = HttpClientHelper.Get<bool, Guid >(addr, id);
			return result;
		}

		/// <summary>
		/// Ids are strings sent without parsing, unlike Delete's Guid.
		/// </summary>
		public bool MultiDelete(string[] ids)
		{
			var addr = _serviceAddr + "/api/enterprisetemplate/multidelete/";
			var result = HttpClientHelper.Get<bool, string[]>(addr, ids);
			return result;
		}
		/// <summary>
		/// 读取实体
		/// </summary>
		public EnterpriseTemplateVM GetVM(Guid id)
		{
			// The route is getmodel, not getvm as the method name suggests. Renaming the method
			// does not change the address, but changing this string does.
			var addr = _serviceAddr + "/api/enterprisetemplate/getmodel/";
			var result = HttpClientHelper.Get<EnterpriseTemplateVM, Guid>(addr, id);
			return result;
		}
		public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EnterpriseTemplateVM> PageList(BridaLin.ViewModel.EnterpriseTemplateVM vm)
		{
			var addr = _serviceAddr + "/api/enterprisetemplate/pagelist/";
			// Asks the helper for IEnumerable rather than List, so the concrete type returned
			// depends on the helper.
			var result = HttpClientHelper.Get<System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EnterpriseTemplateVM>, EnterpriseTemplateVM>(addr, vm);
			return result;
		}
	}
}
