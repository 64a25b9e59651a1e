/*
 * Two-member enum; UGrijaniProstor has value 0, so it is the default.
 */
using Basics;
using DataBase;
using Proracuni.Zone;


namespace Proracuni.ToplinskiDobici
{
    public enum SmjerDozraceneEnergije { UGrijaniProstor, USusjedniNegrijaniProstor }
}
