/*
 * Adds to PND12DetailMaster an ACC_NO string whose AccountNumberValidation attribute names TIN.
 */
using System.ComponentModel.DataAnnotations;

using solmetix.Validation;

namespace solmetix {
    public class PND2DetailFile : PND12DetailMaster {

        [AccountNumberValidation("TIN")]
        public string ACC_NO { set; get; }
    }
}
