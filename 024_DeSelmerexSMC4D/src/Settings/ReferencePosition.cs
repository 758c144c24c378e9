/*
 * Stores four independent serializable flags named ReferenceLU, ReferenceRU, ReferenceRO and
 * ReferenceLO, and only ReferenceLU starts true. The setters don't clear the other flags, so
 * several flags, or none, can be true at once.
 */
using System;

namespace De.Selmerex.SMC4D.Settings {

    [Serializable]
    public class ReferencePosition {


        bool myReferenceLU = true;
        bool myReferenceRU = false;
        bool myReferenceRO = false;
        bool myReferenceLO = false;



        public ReferencePosition() {
        }

        public bool ReferenceLU {
            get { return myReferenceLU; }
            set { myReferenceLU = value; }
        }

        public bool ReferenceRU {
            get { return myReferenceRU; }
            set { myReferenceRU = value; }
        }

        public bool ReferenceRO {
            get { return myReferenceRO; }
            set { myReferenceRO = value; }
        }

        public bool ReferenceLO {
            get { return myReferenceLO; }
            set { myReferenceLO = value; }
        }
    }
}
