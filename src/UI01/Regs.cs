/*
 * Names fixed register addresses on a connected device as 16-bit constants that callers use in
 * place of raw numbers; the class holds no logic. Several spans are wider than 2, so the width of
 * each entry follows from its neighbours.
 */
using System;

namespace UI01
{
    class Regs
    {
        /// <summary>
        /// The channel outputs are 4 apart: 0, 4, 8, 12.
        /// </summary>
        public const UInt16 output_ch1 = 0;
        public const UInt16 output_ch2 = 4;
        public const UInt16 output_ch3 = 8;
        public const UInt16 output_ch4 = 12;

        /// <summary>
        /// Each of these four fields starts 16 addresses after the previous one, except
        /// firmwareChecksum at 80.
        /// </summary>
        public const UInt16 modelName = 32;
        public const UInt16 serialNo = 48;
        public const UInt16 firmwareVersion = 64;
        public const UInt16 firmwareChecksum = 80;

        public const UInt16 address485 = 82;
        public const UInt16 baud485 = 84;
        public const UInt16 dataType485 = 86;

        /// <summary>
        /// Most channel-1 settings are 2 apart, but the two measure-range entries at 96 and 100
        /// span 4 each.
        /// </summary>
        public const UInt16 ch1_voltageOrCurrent = 88;
        public const UInt16 ch1_upperOutRange = 90;
        public const UInt16 ch1_lowerOutRange = 92;
        public const UInt16 ch1_phyQuantity = 94;
        public const UInt16 ch1_upperMeasureRange = 96;
        public const UInt16 ch1_lowerMeasureRange = 100;
        public const UInt16 ch1_responseRate = 104;

        public const UInt16 ch1_alarmMode = 106;
        public const UInt16 ch1_upperPoint = 108;
        public const UInt16 ch1_lowerPoint = 110;
        public const UInt16 ch1_upperLevel = 112;
        public const UInt16 ch1_lowerLevel = 114;

        public const UInt16 Tb_degCelsiusADC = 116;
        public const UInt16 Tb_degCelsius = 118;
        /// <summary>
        /// VersionAsm_Hw and Th_upperVoltADC share the value 120, so both names address the same
        /// location.
        /// </summary>
        public const UInt16 VersionAsm_Hw = 120;

        public const UInt16 Th_upperVoltADC = 120;
        public const UInt16 Th_lowerVoltADC = 122;

        public const UInt16 Th_upperVolt = 124;
        public const UInt16 Th_lowerVolt = 126;

        public const UInt16 unit = 128;
        public const UInt16 factoryMode = 130;
        public const UInt16 pressureVoltageADC = 132;
        public const UInt16 STMTempADC = 134;

        public const UInt16 out1VoltageDAC = 136;
        public const UInt16 out1CurrentDAC = 138;
        public const UInt16 out1Voltage = 140;
        public const UInt16 out1Current = 142;
        /// <summary>
        /// The second reference blocks start at 144, 152, 160 and 168, so each spans 8.
        /// </summary>
        public const UInt16 outVoltageRefDAC_2nd = 144;
        public const UInt16 outCurrentRefDAC_2nd = 152;
        public const UInt16 out1VoltageRef_2nd = 160;
        public const UInt16 out1CurrentRef_2nd = 168;

        /// <summary>
        /// originalVoltage spans 44 up to standardPressure at 220, which spans another 44 up to
        /// PressUnit at 264.
        /// </summary>
        public const UInt16 originalVoltage = 176;
        public const UInt16 standardPressure = 220;
        public const UInt16 PressUnit = 264;
        public const UInt16 PressStd = 304;
        public const UInt16 maxPressure = 344;
        public const UInt16 minPressure = 348;
        public const UInt16 pressureOffset = 352;

        public const UInt16 DipSwitchEnable = 356;
        public const UInt16 DipSwitchOutType = 358;
        public const UInt16 zeroPosition = 360;
        public const UInt16 signalType = 362;
        public const UInt16 multiple = 364;
        public const UInt16 scaleFactor = 366;
        public const UInt16 filterEnable = 368;

        /// <summary>
        /// The backup blocks at 370 and 414 are also 44 apart.
        /// </summary>
        public const UInt16 originalVoltageDAC_backup = 370;
        public const UInt16 standardPressure_backup = 414;

        public const UInt16 yearCalibration = 636;
        public const UInt16 monthDateCalibration = 638;
        public const UInt16 tableVerCode = 640;

        /// <summary>
        /// These three entries are adjacent, 768, 769 and 770, unlike the paired spacing above.
        /// </summary>
        public const UInt16 mainFunction = 768;
        public const UInt16 subFunction = 769;
        public const UInt16 values = 770;

        /// <summary>
        /// Each pressure output spans 4. The float group runs from 1024 to 1052 and the 32-bit
        /// integer group runs from 1056 to 1084 in the same unit order.
        /// </summary>
        public const UInt16 Pressure_Output_Float_mbar = 1024;
        public const UInt16 Pressure_Output_Float_Pa = 1028;
        public const UInt16 Pressure_Output_Float_hPa = 1032;
        public const UInt16 Pressure_Output_Float_kPa = 1036;
        public const UInt16 Pressure_Output_Float_mmH2O = 1040;
        public const UInt16 Pressure_Output_Float_mmWS = 1044;
        public const UInt16 Pressure_Output_Float_inH2O = 1048;
        public const UInt16 Pressure_Output_Float_mmHg = 1052;

        public const UInt16 Pressure_Output_32Int_mbar = 1056;
        public const UInt16 Pressure_Output_32Int_Pa = 1060;
        public const UInt16 Pressure_Output_32Int_hPa = 1064;
        public const UInt16 Pressure_Output_32Int_kPa = 1068;
        public const UInt16 Pressure_Output_32Int_mmH2O = 1072;
        public const UInt16 Pressure_Output_32Int_mmWS = 1076;
        public const UInt16 Pressure_Output_32Int_inH2O = 1080;
        public const UInt16 Pressure_Output_32Int_mmHg = 1084;


    }
}
