using System.CodeDom.Compiler;
using System.Data;
using Torderel.Framework.Data.DataObjects;

namespace Torderel.Ixrenex.VVpro.Data
{
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public partial class SPInfoProvider
	{
		private static SPInfoProvider _Instance;

		public static SPInfoProvider Provider
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new SPInfoProvider();
				}
				return _Instance;
			}
		}

		internal SPId UVsaZulaessigeSprachenSelect { get; private set; }
		internal SPId UVsaZulaessigeSprachenDelete { get; private set; }
		internal SPId UVsaZulaessigeSprachenInsert { get; private set; }
		internal SPId UVsaZulaessigeSprachenUpdate { get; private set; }
		internal SPId UVsaZertifikatBlobSelect { get; private set; }
		internal SPId UVsaZertifikatBlobDelete { get; private set; }
		internal SPId UVsaZertifikatBlobInsert { get; private set; }
		internal SPId UVsaZertifikatBlobUpdate { get; private set; }
		internal SPId UVsaVVBelegSelect { get; private set; }
		internal SPId UVsaVVBelegDelete { get; private set; }
		internal SPId UVsaVVBelegInsert { get; private set; }
		internal SPId UVsaVVBelegUpdate { get; private set; }
		internal SPId UVsaVonIrwReferenzierteArchivierteBelegeSelect { get; private set; }
		internal SPId UVsaVonIrwReferenzierteArchivierteBelegeDelete { get; private set; }
		internal SPId UVsaVonIrwReferenzierteArchivierteBelegeInsert { get; private set; }
		internal SPId UVsaVonIrwReferenzierteArchivierteBelegeUpdate { get; private set; }
		internal SPId UVsaVatRefundApplicationPackageBlobSelect { get; private set; }
		internal SPId UVsaVatRefundApplicationPackageBlobDelete { get; private set; }
		internal SPId UVsaVatRefundApplicationPackageBlobInsert { get; private set; }
		internal SPId UVsaVatRefundApplicationPackageBlobUpdate { get; private set; }
		internal SPId UVsaVatRefundApplicationPackageSelect { get; private set; }
		internal SPId UVsaVatRefundApplicationPackageDelete { get; private set; }
		internal SPId UVsaVatRefundApplicationPackageInsert { get; private set; }
		internal SPId UVsaVatRefundApplicationPackageUpdate { get; private set; }
		internal SPId UVsaVatRefundApplicationSelect { get; private set; }
		internal SPId UVsaVatRefundApplicationDelete { get; private set; }
		internal SPId UVsaVatRefundApplicationInsert { get; private set; }
		internal SPId UVsaVatRefundApplicationUpdate { get; private set; }
		internal SPId UVsaUebersetzungSelect { get; private set; }
		internal SPId UVsaUebersetzungDelete { get; private set; }
		internal SPId UVsaUebersetzungInsert { get; private set; }
		internal SPId UVsaUebersetzungUpdate { get; private set; }
		internal SPId UVsaTransferzaehlerSelect { get; private set; }
		internal SPId UVsaTransferzaehlerDelete { get; private set; }
		internal SPId UVsaTransferzaehlerInsert { get; private set; }
		internal SPId UVsaTransferzaehlerUpdate { get; private set; }
		internal SPId UVsaSupplierSelect { get; private set; }
		internal SPId UVsaSupplierDelete { get; private set; }
		internal SPId UVsaSupplierInsert { get; private set; }
		internal SPId UVsaSupplierUpdate { get; private set; }
		internal SPId UVsaRepresentativeSelect { get; private set; }
		internal SPId UVsaRepresentativeDelete { get; private set; }
		internal SPId UVsaRepresentativeInsert { get; private set; }
		internal SPId UVsaRepresentativeUpdate { get; private set; }
		internal SPId UVsaMandantSelect { get; private set; }
		internal SPId UVsaMandantDelete { get; private set; }
		internal SPId UVsaMandantInsert { get; private set; }
		internal SPId UVsaMandantUpdate { get; private set; }
		internal SPId UVsaLogSelect { get; private set; }
		internal SPId UVsaLogDelete { get; private set; }
		internal SPId UVsaLogInsert { get; private set; }
		internal SPId UVsaLogUpdate { get; private set; }
		internal SPId UVsaGoodsDescriptionCodesSelect { get; private set; }
		internal SPId UVsaGoodsDescriptionCodesDelete { get; private set; }
		internal SPId UVsaGoodsDescriptionCodesInsert { get; private set; }
		internal SPId UVsaGoodsDescriptionCodesUpdate { get; private set; }
		internal SPId UVsaGoodsDescriptionSelect { get; private set; }
		internal SPId UVsaGoodsDescriptionDelete { get; private set; }
		internal SPId UVsaGoodsDescriptionInsert { get; private set; }
		internal SPId UVsaGoodsDescriptionUpdate { get; private set; }
		internal SPId UVsaFixedRepresentativeForMandantSelect { get; private set; }
		internal SPId UVsaFixedRepresentativeForMandantDelete { get; private set; }
		internal SPId UVsaFixedRepresentativeForMandantInsert { get; private set; }
		internal SPId UVsaFixedRepresentativeForMandantUpdate { get; private set; }
		internal SPId UVsaEinstellungenMandantSelect { get; private set; }
		internal SPId UVsaEinstellungenMandantDelete { get; private set; }
		internal SPId UVsaEinstellungenMandantInsert { get; private set; }
		internal SPId UVsaEinstellungenMandantUpdate { get; private set; }
		internal SPId UVsaEinstellungenGlobalSelect { get; private set; }
		internal SPId UVsaEinstellungenGlobalDelete { get; private set; }
		internal SPId UVsaEinstellungenGlobalInsert { get; private set; }
		internal SPId UVsaEinstellungenGlobalUpdate { get; private set; }
		internal SPId UVsaDigitalerBelegBlobSelect { get; private set; }
		internal SPId UVsaDigitalerBelegBlobDelete { get; private set; }
		internal SPId UVsaDigitalerBelegBlobInsert { get; private set; }
		internal SPId UVsaDigitalerBelegBlobUpdate { get; private set; }
		internal SPId UVsaDigitalerBelegSelect { get; private set; }
		internal SPId UVsaDigitalerBelegDelete { get; private set; }
		internal SPId UVsaDigitalerBelegInsert { get; private set; }
		internal SPId UVsaDigitalerBelegUpdate { get; private set; }
		internal SPId UVsaDetailedBankAccountSelect { get; private set; }
		internal SPId UVsaDetailedBankAccountDelete { get; private set; }
		internal SPId UVsaDetailedBankAccountInsert { get; private set; }
		internal SPId UVsaDetailedBankAccountUpdate { get; private set; }
		internal SPId UVsaCountrySelect { get; private set; }
		internal SPId UVsaCountryDelete { get; private set; }
		internal SPId UVsaCountryInsert { get; private set; }
		internal SPId UVsaCountryUpdate { get; private set; }
		internal SPId UVsaBZStRegistrierungsprozessSelect { get; private set; }
		internal SPId UVsaBZStRegistrierungsprozessDelete { get; private set; }
		internal SPId UVsaBZStRegistrierungsprozessInsert { get; private set; }
		internal SPId UVsaBZStRegistrierungsprozessUpdate { get; private set; }
		internal SPId UVsaBusinessDescriptionSelect { get; private set; }
		internal SPId UVsaBusinessDescriptionDelete { get; private set; }
		internal SPId UVsaBusinessDescriptionInsert { get; private set; }
		internal SPId UVsaBusinessDescriptionUpdate { get; private set; }
		internal SPId UVsaApplicantSelect { get; private set; }
		internal SPId UVsaApplicantDelete { get; private set; }
		internal SPId UVsaApplicantInsert { get; private set; }
		internal SPId UVsaApplicantUpdate { get; private set; }
		internal SPId UVsaAllgemeinBlobSelect { get; private set; }
		internal SPId UVsaAllgemeinBlobDelete { get; private set; }
		internal SPId UVsaAllgemeinBlobInsert { get; private set; }
		internal SPId UVsaAllgemeinBlobUpdate { get; private set; }

		internal SPId UVsaSperrenSelect { get; private set; }
		internal SPId UVsaSperrenDelete { get; private set; }
		internal SPId UVsaSperrenInsert { get; private set; }
		internal SPId UVsaSperrenUpdate { get; private set; }

		internal SPId GetGoodsDescriptionListByBelegId { get; private set; }
		internal SPId GetBelegListByOB { get; private set; }
		internal SPId GetBelegListByAntragId { get; private set; }
		internal SPId GetAntragListByOB { get; private set; }
		internal SPId GetPaketListByOB { get; private set; }
		internal SPId GetAntragstellerListByOB { get; private set; }
		internal SPId GetBankverbindungListByOB { get; private set; }
		internal SPId GetLieferantListByOB { get; private set; }
		internal SPId GetLinkedDigiBelegFromBelegId { get; private set; }
		internal SPId GetDigiBelegListByBelegId { get; private set; }
		internal SPId GetAntraegeListByPaketId { get; private set; }
		internal SPId GetPaketBlobListByPaketId { get; private set; }
		internal SPId GetAntraegeFilter { get; private set; }
		internal SPId GetBelegeFilter { get; private set; }
		internal SPId GetPaketeFilter { get; private set; }
		internal SPId SetSperre { get; private set; }
		internal SPId DeleteToteSperren { get; private set; }

		private SPInfoProvider()
		{
			InitObject();
			SPInfo info;

			info = new SPInfo("[Torderel].[p_p_u_vsa_SetSperre]");
			info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "SddMandantId", SqlDbType.NVarChar));
			info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "User", SqlDbType.NVarChar));
			info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "Workstation", SqlDbType.NVarChar));
			info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "Ordnungsbegriff1", SqlDbType.NVarChar));
			SetSperre = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

			info = new SPInfo("[Torderel].[p_p_u_vsa_DeleteToteSperren]");
			DeleteToteSperren = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

			info = new SPInfo("[Torderel].[p_p_u_vsa_GetBelegListByOB]");
			info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "mandant", SqlDbType.Int));
            GetBelegListByOB = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetBelegListByAntragId]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "AntragId", SqlDbType.Int));
            GetBelegListByAntragId = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetAntragListByPaketId]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "PaketId", SqlDbType.Int));
            GetAntraegeListByPaketId = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetPaketBlobListByPaketId]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "IdPackage", SqlDbType.Int));
            GetPaketBlobListByPaketId = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetDigiBelegListByBelegId]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "belegId", SqlDbType.Int));
            GetDigiBelegListByBelegId = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetGoodsDescriptionByBelegId]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "belegId", SqlDbType.Int));
            GetGoodsDescriptionListByBelegId = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetAntragListByOB]");
			info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "IdMandant", SqlDbType.Int));
            GetAntragListByOB = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetPaketListByOB]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "IdMandant", SqlDbType.Int));
            GetPaketListByOB = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetAntragstellerListByOB]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "IdMandant", SqlDbType.Int));
            GetAntragstellerListByOB = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetBankverbindungListByOB]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "IdMandant", SqlDbType.Int));
            GetBankverbindungListByOB = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetLieferantListByOB]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "mandant", SqlDbType.Int));
            GetLieferantListByOB = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetLinkedDigiBelegFromBelegId]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "IdMandant", SqlDbType.Int));
            GetLinkedDigiBelegFromBelegId = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetBelegeFilter]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "Bedingung", SqlDbType.NVarChar));
            GetBelegeFilter = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetAntraegeFilter]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "Bedingung", SqlDbType.NVarChar));
            GetAntraegeFilter = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);

            info = new SPInfo("[Torderel].[p_p_u_vsa_GetPaketeFilter]");
            info.ParameterList.Add(new SPParameterInfo(ParameterDirection.Input, "Bedingung", SqlDbType.NVarChar));
            GetPaketeFilter = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(info);
        }
	}
}
