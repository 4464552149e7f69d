/*
 * Names the app's top-level sections and the two toast styles.
 */
namespace Ixdalor.Core.Components;

public enum AppSection { Files, Links, Transfers, Billing, Settings }

public enum IxdalorToastVariant { Success, Error }
