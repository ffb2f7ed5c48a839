/*
 * Holds one branch's id, name, address and phone, all as strings.
 */
namespace EvdaLia.Model.Branch
{
    public class BranchInfoEntity
    {
        public string BranchId { get; set; }
        public string BranchName { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
    }
}
