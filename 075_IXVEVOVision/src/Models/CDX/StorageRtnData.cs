namespace IXVEVO.Vision.Models.CDX
{
    /// <summary>
    /// Represents the return data for storage operations.
    /// </summary>
    public class StorageRtnData
    {
        /// <summary>
        /// Each part may be null; a null part means that kind of output was not supplied.
        /// </summary>
        private SmartOutput smartOutput;
        private NVMeOutput nVMeOutput;
        private BasicDriveData basicDriveData;

        /// <summary>
        /// Initializes a new instance of the StorageRtnData class.
        /// </summary>
        public StorageRtnData()
        {
            miscInit();
        }

        /// <summary>
        /// Initializes a new instance of the StorageRtnData class with the specified incoming data.
        /// </summary>
        /// <param name="inComing">The incoming data.</param>
        public StorageRtnData(StorageRtnData inComing)
        {
            miscInit();
            Copy(inComing);
        }

        /// <summary>
        /// Initializes the miscellaneous data.
        /// </summary>
        private void miscInit()
        {
            //Init default values
            smartOutput = null;
            // Parts start null rather than empty so Copy fills only the ones present in the
            // source.
            nVMeOutput = null;
            basicDriveData = null;
        }

        /// <summary>
        /// Copies the data from the specified StorageRtnData object.
        /// </summary>
        /// <param name="inComing">The StorageRtnData object to copy from.</param>
        /// <returns>True if the copy operation is successful; otherwise, false.</returns>
        public bool Copy(StorageRtnData inComing)
        {
            bool returnValue = false;
            if (inComing != null)
            {
                // Each part present in the source is deep-copied through its own copy constructor;
                // a null part in the source leaves the current value unchanged.
                if (inComing.SmartOutput != null)
                {
                    smartOutput = new SmartOutput(inComing.SmartOutput);
                }
                if (inComing.NVMeOutput != null)
                {
                    nVMeOutput = new NVMeOutput(inComing.NVMeOutput);
                }
                if (inComing.BasicDriveData != null)
                {
                    basicDriveData = new BasicDriveData(inComing.BasicDriveData);
                }
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Gets or sets the S.M.A.R.T. output for the storage item.
        /// </summary>
        /// <value>The S.M.A.R.T. output.</value>
        public SmartOutput SmartOutput
        {
            get
            {
                return smartOutput;
            }
            set
            {
                // The setter stores the reference as given, with no copy, unlike Copy.
                smartOutput = value;
            }
        }

        /// <summary>
        /// Gets or sets the NVMe output for the storage item.
        /// </summary>
        /// <value>The NVMe output.</value>
        public NVMeOutput NVMeOutput
        {
            get
            {
                return nVMeOutput;
            }
            set
            {
                nVMeOutput = value;
            }
        }

        /// <summary>
        /// Gets or sets the basic drive data.
        /// </summary>
        /// <value>The basic drive data.</value>
        public BasicDriveData BasicDriveData
        {
            get
            {
                return basicDriveData;
            }
            set
            {
                basicDriveData = value;
            }
        }
    }
}
