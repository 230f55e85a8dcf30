/*
 * Holds one data record for each of 22 barcode symbologies and uses CurrentBarcodeType to choose
 * which of them is active. The typed m_ properties read and write their own record directly; each
 * setter also switches CurrentBarcodeType to its symbology. The untyped members mbcp and Current
 * read CurrentBarcodeType on every call and route to the matching field. They throw when the
 * selected type has no case, which includes the bct_Unknown default the constructor uses. The
 * records are stored side by side, so choosing another type does not clear the others. The usual
 * order is to pick a type, through a typed setter or the constructor, and then use mbcp or
 * Current.
 */
namespace BarCodeEngine.Wrapper
{
    using System;

    public class BARCODEDATA
    {
        /// <summary>
        /// These 22 backing fields stay filled at the same time; only the one matching
        /// CurrentBarcodeType is reached through mbcp and Current, and the rest keep their last
        /// values.
        /// </summary>
        private BARCODEDATA_2W _2w;
        private BARCODEDATA_4W _4w;
        private BARCODEDATA_4S _4s;
        private BARCODEDATA_PN _pn;
        private BARCODEDATA_PDF _pdf;
        private BARCODEDATA_DM _dm;
        private BARCODEDATA_MX _mx;
        private BARCODEDATA_FIM _fim;
        private BARCODEDATA_QR _qr;
        private BARCODEDATA_AZ _az;
        private BARCODEDATA_49 _49;
        private BARCODEDATA_C1 _c1;
        private BARCODEDATA_SC _sc;
        private BARCODEDATA_CC _cc;
        private BARCODEDATA_RSS _rss;
        private BARCODEDATA_AZM _azm;
        private BARCODEDATA_16K _16k;
        /// <summary>
        /// The name _cf does not match its type BARCODEDATA_CBF or the case bct_CBF; the switches
        /// below link them, so keep all three together when editing.
        /// </summary>
        private BARCODEDATA_CBF _cf;
        private BARCODEDATA_DA _da;
        private BARCODEDATA_MPDF _mpdf;
        private BARCODEDATA_EAN_UCC _ean_ucc;
        private BARCODEDATA_GM _gm;

        /// <summary>
        /// Selects which backing field mbcp and Current work on. It is a plain auto-property, so
        /// setting it directly does not check or change any field; the switches simply read
        /// whatever that field holds.
        /// </summary>
        public eBarCodeTypes CurrentBarcodeType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the BC_PARAMETERS member m_mbcp of the active symbology's record, so
        /// callers can handle the shared parameter block without knowing the concrete record type.
        /// </summary>
        public BC_PARAMETERS mbcp
        {
            get
            {
                // Each case returns the m_mbcp of one field, for example bct_QR returns
                // _qr.m_mbcp. A symbology added to eBarCodeTypes needs a case here, in the setter
                // below and in both parts of Current, or this getter throws for it.
                switch (this.CurrentBarcodeType)
                {
                    case eBarCodeTypes.bct_2W:
                        return this._2w.m_mbcp;

                    case eBarCodeTypes.bct_4W:
                        return this._4w.m_mbcp;

                    case eBarCodeTypes.bct_PDF:
                        return this._pdf.m_mbcp;

                    case eBarCodeTypes.bct_4S:
                        return this._4s.m_mbcp;

                    case eBarCodeTypes.bct_DM:
                        return this._dm.m_mbcp;

                    case eBarCodeTypes.bct_MX:
                        return this._mx.m_mbcp;

                    case eBarCodeTypes.bct_PN:
                        return this._pn.m_mbcp;

                    case eBarCodeTypes.bct_FIM:
                        return this._fim.m_mbcp;

                    case eBarCodeTypes.bct_Aztec:
                        return this._az.m_mbcp;

                    case eBarCodeTypes.bct_QR:
                        return this._qr.m_mbcp;

                    case eBarCodeTypes.bct_49:
                        return this._49.m_mbcp;

                    case eBarCodeTypes.bct_AZM:
                        return this._azm.m_mbcp;

                    case eBarCodeTypes.bct_CC:
                        return this._cc.m_mbcp;

                    case eBarCodeTypes.bct_C1:
                        return this._c1.m_mbcp;

                    case eBarCodeTypes.bct_SC:
                        return this._sc.m_mbcp;

                    case eBarCodeTypes.bct_RSS:
                        return this._rss.m_mbcp;

                    case eBarCodeTypes.bct_16K:
                        return this._16k.m_mbcp;

                    case eBarCodeTypes.bct_CBF:
                        return this._cf.m_mbcp;

                    case eBarCodeTypes.bct_DA:
                        return this._da.m_mbcp;

                    case eBarCodeTypes.bct_MPDF:
                        return this._mpdf.m_mbcp;

                    case eBarCodeTypes.bct_EAN_UCC:
                        return this._ean_ucc.m_mbcp;

                    case eBarCodeTypes.bct_GM:
                        return this._gm.m_mbcp;
                }
                // The getter has no default label, so any type without a case, such as
                // bct_Unknown, leaves the switch and reaches this throw. The message comes from
                // BarCodeEngineExceptions.BarcodeTypeException.ToString(), and the exception is a
                // plain Exception, so callers can tell it apart only by that message.
                throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
            }
            set
            {
                // Follows the same case list as the getter and writes value into the m_mbcp of the
                // selected field only; the other records are not changed.
                switch (this.CurrentBarcodeType)
                {
                    case eBarCodeTypes.bct_2W:
                        // Only m_mbcp of _2w is replaced here; the rest of the _2w record keeps
                        // its current contents.
                        this._2w.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_4W:
                        this._4w.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_PDF:
                        this._pdf.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_4S:
                        this._4s.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_DM:
                        this._dm.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_MX:
                        this._mx.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_PN:
                        this._pn.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_FIM:
                        this._fim.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_Aztec:
                        this._az.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_QR:
                        this._qr.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_49:
                        this._49.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_AZM:
                        this._azm.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_CC:
                        this._cc.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_C1:
                        this._c1.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_SC:
                        this._sc.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_RSS:
                        this._rss.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_16K:
                        this._16k.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_CBF:
                        this._cf.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_DA:
                        this._da.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_MPDF:
                        this._mpdf.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_EAN_UCC:
                        this._ean_ucc.m_mbcp = value;
                        break;

                    case eBarCodeTypes.bct_GM:
                        this._gm.m_mbcp = value;
                        break;

                    // Any unlisted type, including bct_Unknown, throws before anything is stored,
                    // so no record is changed.
                    default:
                        throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
                }
            }
        }

        /// <summary>
        /// With no argument the type is bct_Unknown, so mbcp and Current throw until a typed m_
        /// setter runs or CurrentBarcodeType is assigned.
        /// </summary>
        public BARCODEDATA(eBarCodeTypes CurrentType = eBarCodeTypes.bct_Unknown)
        {
            CurrentBarcodeType = CurrentType;
        }

        /// <summary>
        /// Exposes the active record as object, so callers must cast it to the matching
        /// BARCODEDATA_ type. For example, after m_dm is assigned, Current returns _dm and the cast
        /// must be to BARCODEDATA_DM.
        /// </summary>
        public object Current
        {
            get
            {
                // The case list matches mbcp case for case; a type missing here but present there
                // would fail only on this path.
                switch (CurrentBarcodeType)
                {
                    case eBarCodeTypes.bct_2W:
                        return _2w;

                    case eBarCodeTypes.bct_4W:
                        return _4w;

                    case eBarCodeTypes.bct_PDF:
                        return _pdf;

                    case eBarCodeTypes.bct_4S:
                        return _4s;

                    case eBarCodeTypes.bct_DM:
                        return _dm;

                    case eBarCodeTypes.bct_MX:
                        return _mx;

                    case eBarCodeTypes.bct_PN:
                        return _pn;

                    case eBarCodeTypes.bct_FIM:
                        return _fim;

                    case eBarCodeTypes.bct_Aztec:
                        return _az;

                    case eBarCodeTypes.bct_QR:
                        return _qr;

                    case eBarCodeTypes.bct_49:
                        return _49;

                    case eBarCodeTypes.bct_AZM:
                        return _azm;

                    case eBarCodeTypes.bct_CC:
                        return _cc;

                    case eBarCodeTypes.bct_C1:
                        return _c1;

                    case eBarCodeTypes.bct_SC:
                        return _sc;

                    case eBarCodeTypes.bct_RSS:
                        return _rss;

                    case eBarCodeTypes.bct_16K:
                        return _16k;

                    case eBarCodeTypes.bct_CBF:
                        return _cf;

                    case eBarCodeTypes.bct_DA:
                        return _da;

                    case eBarCodeTypes.bct_MPDF:
                        return _mpdf;

                    case eBarCodeTypes.bct_EAN_UCC:
                        return _ean_ucc;

                    case eBarCodeTypes.bct_GM:
                        return _gm;
                }
                // Reached for every type without a case, with the same BarcodeTypeException
                // message as mbcp.
                throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
            }
            set
            {
                // Unlike the typed m_ setters, this setter does not change CurrentBarcodeType. The
                // value must already match the selected type, so select the type first and then
                // assign Current.
                switch (CurrentBarcodeType)
                {
                    case eBarCodeTypes.bct_2W:
                        // The test compares exact runtime types with GetType(), not with an is or
                        // as cast. A value of a different type is rejected with
                        // BarcodeTypeMatchException, and a null value fails at value.GetType()
                        // before any assignment.
                        if (value.GetType() == _2w.GetType())
                            _2w = (BARCODEDATA_2W)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        // Reached only after a successful store, or not at all when the exception
                        // above is thrown; the selected field is never left half-written.
                        break;

                    case eBarCodeTypes.bct_4W:
                        if (value.GetType() == _4w.GetType())
                            _4w = (BARCODEDATA_4W)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_PDF:
                        // For bct_PDF only a BARCODEDATA_PDF is accepted; a BARCODEDATA_MPDF value
                        // is rejected here even though the two names are alike, because each type
                        // has its own case.
                        if (value.GetType() == _pdf.GetType())
                            _pdf = (BARCODEDATA_PDF)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_4S:
                        if (value.GetType() == _4s.GetType())
                            _4s = (BARCODEDATA_4S)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_DM:
                        if (value.GetType() == _dm.GetType())
                            _dm = (BARCODEDATA_DM)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_MX:
                        if (value.GetType() == _mx.GetType())
                            _mx = (BARCODEDATA_MX)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_PN:
                        if (value.GetType() == _pn.GetType())
                            _pn = (BARCODEDATA_PN)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_FIM:
                        if (value.GetType() == _fim.GetType())
                            _fim = (BARCODEDATA_FIM)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    // The case label is bct_Aztec while the field is _az; bct_AZM is a separate
                    // case below with its own field _azm and type.
                    case eBarCodeTypes.bct_Aztec:
                        if (value.GetType() == _az.GetType())
                            _az = (BARCODEDATA_AZ)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_QR:
                        if (value.GetType() == _qr.GetType())
                            _qr = (BARCODEDATA_QR)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_49:
                        if (value.GetType() == _49.GetType())
                            _49 = (BARCODEDATA_49)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_AZM:
                        if (value.GetType() == _azm.GetType())
                            _azm = (BARCODEDATA_AZM)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_CC:
                        if (value.GetType() == _cc.GetType())
                            _cc = (BARCODEDATA_CC)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_C1:
                        if (value.GetType() == _c1.GetType())
                            _c1 = (BARCODEDATA_C1)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_SC:
                        if (value.GetType() == _sc.GetType())
                            _sc = (BARCODEDATA_SC)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_RSS:
                        if (value.GetType() == _rss.GetType())
                            _rss = (BARCODEDATA_RSS)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_16K:
                        if (value.GetType() == _16k.GetType())
                            _16k = (BARCODEDATA_16K)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    // Here the field _cf is paired with the enum value bct_CBF and the type
                    // BARCODEDATA_CBF, matching the getter cases above.
                    case eBarCodeTypes.bct_CBF:
                        if (value.GetType() == _cf.GetType())
                            _cf = (BARCODEDATA_CBF)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_DA:
                        if (value.GetType() == _da.GetType())
                            _da = (BARCODEDATA_DA)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_MPDF:
                        if (value.GetType() == _mpdf.GetType())
                            _mpdf = (BARCODEDATA_MPDF)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_EAN_UCC:
                        if (value.GetType() == _ean_ucc.GetType())
                            _ean_ucc = (BARCODEDATA_EAN_UCC)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;

                    case eBarCodeTypes.bct_GM:
                        if (value.GetType() == _gm.GetType())
                            _gm = (BARCODEDATA_GM)value;
                        else
                            throw new Exception(BarCodeEngineExceptions.BarcodeTypeMatchException.ToString());
                        break;
                    // An unlisted type throws BarcodeTypeException, not BarcodeTypeMatchException,
                    // so callers can tell "no such type selected" from "wrong record type".
                    default:
                        throw new Exception(BarCodeEngineExceptions.BarcodeTypeException.ToString());
                }
            }
        }

        /// <summary>
        /// Each typed property follows the same pattern: the getter returns the field whatever
        /// CurrentBarcodeType is, and the setter stores the field and then makes it the active
        /// symbology.
        /// </summary>
        public BARCODEDATA_2W m_2w
        {
            get
            {
                return _2w;
            }
            set
            {
                _2w = value;
                // The type is switched after the store, so Current and mbcp pick up the new record
                // at once. For example, assigning m_2w while bct_QR is selected leaves _qr in
                // place but routes Current to _2w.
                CurrentBarcodeType = eBarCodeTypes.bct_2W;
            }
        }

        public BARCODEDATA_4W m_4w
        {
            get
            {
                return _4w;
            }
            set
            {
                _4w = value;
                // Assigning m_4w makes _4w active; the record last set through another typed
                // property stays in its own field and is returned again once its type is selected.
                CurrentBarcodeType = eBarCodeTypes.bct_4W;
            }
        }

        public BARCODEDATA_4S m_4s
        {
            get
            {
                return _4s;
            }
            set
            {
                _4s = value;
                CurrentBarcodeType = eBarCodeTypes.bct_4S;
            }
        }

        public BARCODEDATA_PN m_pn
        {
            get
            {
                return _pn;
            }
            set
            {
                _pn = value;
                // After this assignment mbcp works on _pn.m_mbcp, since the mbcp switch reads the
                // type that was just set.
                CurrentBarcodeType = eBarCodeTypes.bct_PN;
            }
        }

        public BARCODEDATA_PDF m_pdf
        {
            get
            {
                return _pdf;
            }
            set
            {
                _pdf = value;
                // Selects bct_PDF; bct_MPDF is set only by m_mpdf further down.
                CurrentBarcodeType = eBarCodeTypes.bct_PDF;
            }
        }
        public BARCODEDATA_DM m_dm
        {
            get
            {
                return _dm;
            }
            set
            {
                _dm = value;
                CurrentBarcodeType = eBarCodeTypes.bct_DM;
            }
        }
        public BARCODEDATA_MX m_mx
        {
            get
            {
                return _mx;
            }
            set
            {
                _mx = value;
                CurrentBarcodeType = eBarCodeTypes.bct_MX;
            }
        }

        public BARCODEDATA_FIM m_fim
        {
            get
            {
                return _fim;
            }
            set
            {
                _fim = value;
                CurrentBarcodeType = eBarCodeTypes.bct_FIM;
            }
        }
        public BARCODEDATA_QR m_qr
        {
            get
            {
                return _qr;
            }
            set
            {
                _qr = value;
                // Assigning m_qr makes QR the active symbology even if another record was the one
                // in use; callers building several symbologies on one instance should select the
                // wanted type again before each use of Current.
                CurrentBarcodeType = eBarCodeTypes.bct_QR;
            }
        }

        public BARCODEDATA_AZ m_az
        {
            get
            {
                return _az;
            }
            set
            {
                _az = value;
                // The enum value here is bct_Aztec, spelled out in full, unlike the short field
                // name _az.
                CurrentBarcodeType = eBarCodeTypes.bct_Aztec;
            }
        }

        public BARCODEDATA_49 m_49
        {
            get
            {
                return _49;
            }
            set
            {
                _49 = value;
                CurrentBarcodeType = eBarCodeTypes.bct_49;
            }
        }

        public BARCODEDATA_C1 m_c1
        {
            get
            {
                return _c1;
            }
            set
            {
                _c1 = value;
                CurrentBarcodeType = eBarCodeTypes.bct_C1;
            }
        }

        public BARCODEDATA_SC m_sc
        {
            get
            {
                return _sc;
            }
            set
            {
                _sc = value;
                CurrentBarcodeType = eBarCodeTypes.bct_SC;
            }
        }

        public BARCODEDATA_CC m_cc
        {
            get
            {
                return _cc;
            }
            set
            {
                _cc = value;
                CurrentBarcodeType = eBarCodeTypes.bct_CC;
            }
        }

        public BARCODEDATA_RSS m_rss
        {
            get
            {
                return _rss;
            }
            set
            {
                _rss = value;
                CurrentBarcodeType = eBarCodeTypes.bct_RSS;
            }
        }
        public BARCODEDATA_AZM m_azm
        {
            get
            {
                return _azm;
            }
            set
            {
                _azm = value;
                // Selects bct_AZM, which is a separate case from bct_Aztec in every switch above.
                CurrentBarcodeType = eBarCodeTypes.bct_AZM;
            }
        }

        public BARCODEDATA_16K m_16k
        {
            get
            {
                return _16k;
            }
            set
            {
                _16k = value;
                CurrentBarcodeType = eBarCodeTypes.bct_16K;
            }
        }

        public BARCODEDATA_CBF m_cf
        {
            get
            {
                return _cf;
            }
            set
            {
                _cf = value;
                // The property m_cf and field _cf go with bct_CBF, the same pairing as in the mbcp
                // and Current switches.
                CurrentBarcodeType = eBarCodeTypes.bct_CBF;
            }
        }

        public BARCODEDATA_DA m_da
        {
            get
            {
                return _da;
            }
            set
            {
                _da = value;
                CurrentBarcodeType = eBarCodeTypes.bct_DA;
            }
        }
        public BARCODEDATA_MPDF m_mpdf
        {
            get
            {
                return _mpdf;
            }
            set
            {
                _mpdf = value;
                // Selects bct_MPDF, which is a separate case from bct_PDF in every switch above,
                // so the two records never share state.
                CurrentBarcodeType = eBarCodeTypes.bct_MPDF;
            }
        }
        public BARCODEDATA_EAN_UCC m_ean_ucc
        {
            get
            {
                return _ean_ucc;
            }
            set
            {
                _ean_ucc = value;
                // Selects bct_EAN_UCC; the property name uses underscores the same way the enum
                // value and the type do.
                CurrentBarcodeType = eBarCodeTypes.bct_EAN_UCC;
            }
        }
        public BARCODEDATA_GM m_gm
        {
            get
            {
                return _gm;
            }
            set
            {
                _gm = value;
                // The last typed setter; like the others it stores the record before selecting
                // bct_GM, so a read of Current right after this line returns _gm.
                CurrentBarcodeType = eBarCodeTypes.bct_GM;
            }
        }
    }
}
