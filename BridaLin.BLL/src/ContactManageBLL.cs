/*
 * Business layer for contact records. Lookups by phone number and bid section, inserts and
 * listings by bid section go to a ContactManageDAL.
 */
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    public class ContactManageBLL : IContactManageBLL
    {

        /// <summary>
        /// Only a parameterless constructor exists, so this class always uses ContactManageDAL and
        /// no other data layer can be passed in.
        /// </summary>
        private readonly IContactManageDAL dal;
        public ContactManageBLL()
        {
            dal = new ContactManageDAL();
        }
        public ContactManageModel GetModel(QueryContactManageDto dto)
        {
            // Takes the phone number and bid section id out of the query DTO; a null dto throws
            // before the DAL is reached.
            return dal.GetModel(dto.PhoneNo, dto.BidSectionID);
        }

        public bool Insert(ContactManageModel model)
        {
            return dal.Insert(model);
        }

        public List<ContactManageModel> GetModels(string bidsectionid)
        {
            // The bid section id goes through as a string, unchecked.
            return dal.GetModels(bidsectionid);
        }
    }
}
