/*
 * Plain data records for a DUT's identifiers, a test session, a test result and a measured item,
 * held in internal fields with no validation. Result carries dut_id and session_id fields of the
 * same types as Dut.dut_id and Session.session_id. Item is the only class with behavior, a copy
 * method.
 */
using System;

namespace Renbevia.Framework
{
    class Dut
    {
        internal String dut_id;
        internal String SN1;
        internal String SN2;
        internal String IMEI1;
        internal String IMEI2;
        internal String BT;
        internal String WIFI;
        internal String CP;
        internal String AP;
        internal Int32 last_test_id;
    }

    class Session
    {
        internal Int32 session_id;
        internal String pc;
        internal String os;
        internal String usb_driver;
        internal String seq_name;
        internal String seq_project;
        internal String tool_version;
        internal Int32 dut_index;
        internal String rf_eq;
        internal String port_mapping;
        internal String rf_loss;
    }

    class Result
    {
        internal Int32 test_id;
        internal String dut_id;
        internal Int32 session_id;
        internal String start_time;
        internal String end_time;
        internal UInt32 error_code;
        internal String repair_code;
        internal String error_item;
        internal Int32 flag;
    }

    class Item
    {
        internal String actionName;
        internal String name;
        internal String band;
        internal Int32 channel;
        internal String condition;
        internal Double lower;
        internal Double value;
        internal Double upper;
        internal Boolean result;
        internal String unit;
        internal Int32 level;

        /// <summary>
        /// Copies all eleven fields one by one. They are strings, numbers or a bool, and strings
        /// are immutable, so changing the copy never changes the original. A field added to Item
        /// must also be added here, or clones will leave it at its default.
        /// </summary>
        internal Item Clone()
        {
            Item item = new Item();
            item.actionName = this.actionName;
            item.name = this.name;
            item.band = this.band;
            item.channel = this.channel;
            item.condition = this.condition;
            item.lower = this.lower;
            item.value = this.value;
            item.upper = this.upper;
            item.result = this.result;
            item.unit = this.unit;
            item.level = this.level;
            return item;
        }
    }
}
