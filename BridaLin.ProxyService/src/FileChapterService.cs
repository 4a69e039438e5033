/*
 * Serves IFileChapterRecordBLL by forwarding file-chapter record operations to remote
 * /api/FileChapter/ routes. Each method builds a URL from the base address and a route, passes its
 * single argument to HttpClientHelper.Get, and returns the result as it comes. GetList differs
 * from PageList: it takes a plain bid-section id string and returns a List.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class FileChapterService : IFileChapterRecordBLL
    {
        /// <summary>
        /// A per-instance copy of the configured base address, read when the service is
        /// constructed.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(FileChapterRecordVM viewModel)
        {

            // Route segments here use capitalised names such as FileChapter and Update. They are
            // sent exactly as written, so any case rule on the server applies to them.
            string url = _serviceAddr + "/api/FileChapter/insert/";
            bool b = HttpClientHelper.Get<bool, FileChapterRecordVM>(url, viewModel);
            return b;
        }

        public bool Update(FileChapterRecordVM viewModel)
        {
            string url = _serviceAddr + "/api/FileChapter/Update/";
            bool b = HttpClientHelper.Get<bool, FileChapterRecordVM>(url, viewModel);
            return b;

        }

        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/FileChapter/Delete/";
            bool b = HttpClientHelper.Get<bool, Guid>(url, id);
            return b;
        }
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/FileChapter/MultiDelete/";
            bool b = HttpClientHelper.Get<bool, string[]>(url, ids);
            return b;
        }

        public FileChapterRecordVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/FileChapter/GetVM/";
            FileChapterRecordVM models = HttpClientHelper.Get<FileChapterRecordVM, Guid>(url, id);
            return models;
        }

        public IEnumerable<FileChapterRecordVM> PageList(FileChapterRecordVM vm)
        {
            string url = _serviceAddr + "/api/FileChapter/PageList/";
            IEnumerable<FileChapterRecordVM> list = HttpClientHelper.Get<IEnumerable<FileChapterRecordVM>, FileChapterRecordVM>(url, vm);
            return list;
        }

        public List<FileChapterRecordVM> GetList(string bidsectionID)
        {
            string url = _serviceAddr + "/api/FileChapter/GetList/";
            List<FileChapterRecordVM> list = HttpClientHelper.Get< List<FileChapterRecordVM>, string >(url, bidsectionID);
            return list;
        }
    }
}
