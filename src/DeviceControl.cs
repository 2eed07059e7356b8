/*
 * Keeps the settings and results that the forms share in static fields. Turns factory and DAC
 * calibration actions into Modbus requests through Modbus_Poll.modbus, each addressed to
 * unitTargetStationID. The pms_ calls pass through pms_function, which writes a function code, a
 * subcode and any arguments as one register block at Regs.mainFunction. StoreDACPoints and
 * LoadDACPoints move the calibration arrays to and from two-register slots. Every call returns
 * false while the modbus port is not open, and modbus.modbusStatus then says why.
 */
using System;
using UI01;

/// <summary>
/// State shared by the main window and its dialogs: the chosen link, the devices found by the
/// Scan dialog, factory mode, the DAC calibration points and the FormInput steps. The pms_*
/// functions run the transmitter's factory functions: a write of mainFunction, subFunction and
/// values in one request.
/// </summary>
static class DeviceControl
{
    /// <summary>
    /// One device found by the scan. baud_id and data_type index modbus.baudrates and
    /// modbus.dataTypes, because FormConfig uses them directly as combo box positions. model_name
    /// and fw_version may end in NUL characters, which FormConfig trims.
    /// </summary>
    public struct mb_device_t
    {
        public int id;
        public int baud_id;
        public int data_type;
        public string baud_string;
        public string data_type_string;
        public string model_name;
        public string fw_version;
    }

    // Link
    public static string portName = "/dev/ttyUSB0";
    public static int baudIndex;
    public static int dataTypeIndex;
    public static byte unitTargetStationID = 1;
    public static bool portOpen;
    public static string ctrlStatus = "Not connected";

    // Scan result
    public static mb_device_t[] mb_device = new mb_device_t[247];
    /// <summary>
    /// FormConfig reads only entries 0 to mb_device_count - 1, and only while
    /// mb_device_table_update is set. The 247 slots match the highest station ID.
    /// </summary>
    public static int mb_device_count;
    public static bool mb_device_table_update;

    // Factory
    public static bool factoryModeEnabled;
    public static bool factoryModeEnabled_SetDAC;
    public static bool unitFwNativeVoltageOutput;
    public static int factoryCalibDacPointValueVoltExFlag;
    /// <summary>
    /// The _Basic arrays hold calibration point 1 and the four-entry arrays hold points 2 to 5.
    /// StoreDACPoints sends them and LoadDACPoints overwrites them in place.
    /// </summary>
    public static ushort[] factoryCalibDacPointValueVolt_Basic = new ushort[1];
    public static ushort[] factoryCalibDacPointValueVolt = new ushort[4];
    public static ushort[] factoryCalibDacPointValueCurr_Basic = new ushort[1];
    public static ushort[] factoryCalibDacPointValueCurr = new ushort[4];

    // FormInput steps, one a calibration point
    public static string[] calInputGuideQuantity = new string[5];
    public static string[] calInputQuantity = new string[5];
    public static string[] calInputQuantityUnit = new string[5];
    public static float[] calInputValue = new float[5];
    public static int calInputIndex;
    public static bool calCancel;

    private const ushort function_factory = 1;
    private const ushort function_dac = 2;

    /// <summary>
    /// Example: pms_dac_calib_set_dac(1, 0, 1000) builds {2, 2, 1, 0, 1000} and writes those five
    /// registers in a single function-16 request.
    /// </summary>
    private static bool pms_function(ushort main, ushort sub, params ushort[] values)
    {
        ushort[] regs = new ushort[2 + values.Length];
        regs[0] = main;
        regs[1] = sub;
        values.CopyTo(regs, 2);
        return Modbus_Poll.modbus.WriteUInt16(unitTargetStationID, Regs.mainFunction, (ushort)regs.Length, regs);
    }

    public static bool pms_factory_command(ushort address, ushort value)
    {
        return Modbus_Poll.modbus.WriteUInt16(unitTargetStationID, address, 1, new ushort[] { value });
    }

    public static bool pms_factory_unlock()
    {
        return pms_function(function_factory, 1);
    }

    /// <summary>
    /// 1 enters the DAC calibration mode, 0 leaves it.
    /// </summary>
    public static bool pms_factory_dac(int mode)
    {
        // The && makes the mode request depend on the unlock: if unlocking fails, nothing else is
        // sent.
        return pms_factory_unlock() && pms_function(function_dac, (ushort)mode);
    }

    public static bool pms_dac_calib_set_dac(ushort ch, ushort type, ushort value)
    {
        return pms_function(function_dac, 2, ch, type, value);
    }

    public static bool pms_dac_calib_set_dac(ushort value)
    {
        return pms_function(function_dac, 4, value);
    }

    /// <summary>
    /// type 0 takes millivolts, type 1 microamperes plus 20000.
    /// </summary>
    public static bool pms_dac_calib_set_output(ushort ch, ushort type, ushort value)
    {
        return pms_function(function_dac, 3, ch, type, value);
    }

    /// <summary>
    /// The caller sizes threshold. It is filled from Regs.values only after the subcode-5 request
    /// succeeded; otherwise it stays unchanged.
    /// </summary>
    public static bool pms_read_calib_init(ref ushort[] threshold)
    {
        return pms_function(function_dac, 5) &&
            Modbus_Poll.modbus.ReadUInt16(unitTargetStationID, Regs.values, (ushort)threshold.Length, ref threshold);
    }

    public static bool pms_write_calib_init(ushort[] threshold)
    {
        return pms_function(function_dac, 6, threshold);
    }

    /// <summary>
    /// Each point is an integer slot of two registers: point 1 at out1VoltageDAC, points 2 to 5
    /// at outVoltageRefDAC_2nd, and the same for current.
    /// </summary>
    public static bool StoreDACPoints()
    {
        // The chain stops at the first failed transfer, so later groups are skipped. In
        // LoadDACPoints, arrays read before the failure stay updated.
        return WriteSlots(Regs.out1VoltageDAC, factoryCalibDacPointValueVolt_Basic) &&
            WriteSlots(Regs.outVoltageRefDAC_2nd, factoryCalibDacPointValueVolt) &&
            WriteSlots(Regs.out1CurrentDAC, factoryCalibDacPointValueCurr_Basic) &&
            WriteSlots(Regs.outCurrentRefDAC_2nd, factoryCalibDacPointValueCurr);
    }

    public static bool LoadDACPoints()
    {
        return ReadSlots(Regs.out1VoltageDAC, factoryCalibDacPointValueVolt_Basic) &&
            ReadSlots(Regs.outVoltageRefDAC_2nd, factoryCalibDacPointValueVolt) &&
            ReadSlots(Regs.out1CurrentDAC, factoryCalibDacPointValueCurr_Basic) &&
            ReadSlots(Regs.outCurrentRefDAC_2nd, factoryCalibDacPointValueCurr);
    }

    /// <summary>
    /// Each point goes in the even register of its slot, and the odd one is written as 0. For
    /// example, {1200, 1300} becomes {1200, 0, 1300, 0}.
    /// </summary>
    private static bool WriteSlots(ushort start, ushort[] values)
    {
        ushort[] regs = new ushort[values.Length * 2];
        for (int i = 0; i < values.Length; i++)
        {
            regs[2 * i] = values[i];
        }
        return Modbus_Poll.modbus.WriteUInt16(unitTargetStationID, start, (ushort)regs.Length, regs);
    }

    private static bool ReadSlots(ushort start, ushort[] values)
    {
        ushort[] regs = new ushort[values.Length * 2];
        // On a failed read the array keeps its old contents.
        if (!Modbus_Poll.modbus.ReadUInt16(unitTargetStationID, start, (ushort)regs.Length, ref regs))
        {
            return false;
        }
        for (int i = 0; i < values.Length; i++)
        {
            // The odd register of each slot is dropped.
            values[i] = regs[2 * i];
        }
        return true;
    }
}
